using System.Configuration;
using ALSARIA.Entity;

namespace ALSARIA.Static
{
    public static class UserStatic
    {
        /// <summary>کاربر جاری برنامه؛ هنگام شروع برنامه مقدار می گیرد</summary>
        public static Karbar CurrentUser { get; set; }
    }

    /// <summary>تنظیمات برنامه از App.config</summary>
    public class SettingStatic
    {
        /// <summary>مرتب سازی نزولی فهرست ها</summary>
        public static bool IsNozooli { get; set; } = ConfigurationManager.AppSettings["IsNozooli"] == "true";

        /// <summary>زیر سیستم های فعال، جدا شده با کاما؛ بدون تنظیم همه فعال هستند</summary>
        public static string ActiveSystems { get; set; } = ConfigurationManager.AppSettings["ActiveSystems"] ?? "Billing,Finance,CirculationDaily";
    }
}
