/*
 * Carries what a caller passes to the report forms. LstParam names SQL parameters without the @
 * and fills the parameters tab, and each Details entry becomes its own grid tab titled by
 * DataSourceName.
 */
using System;
using System.Collections.Generic;
using ALSARIA.Enums;

namespace ALSARIA.ReportGenerator_BLL.Models
{
    /// <summary>تنظیمات چاپ: پارامترها، نوع گزارش و داده های همراه</summary>
    public class ReportSettingModelView
    {
        public Dictionary<string, object> LstParam { get; set; }
        public ReportType ReportType { get; set; }
        public List<ReportSettingDetailModelView> Details { get; set; }
    }

    public class ReportSettingDetailModelView
    {
        public string DataSourceName { get; set; }
        public object LstData { get; set; }
        public Type StructType { get; set; }
    }
}
