using System;
using System.Globalization;

namespace ALSARIA.Utility
{
    public static class PersianNowDate
    {
        /// <summary>Today's Persian (solar hijri) date as yyyymmdd, e.g. 14050923.</summary>
        public static int NowInt()
        {
            var pc = new PersianCalendar();
            DateTime now = DateTime.Now;
            return pc.GetYear(now) * 10000 + pc.GetMonth(now) * 100 + pc.GetDayOfMonth(now);
        }
    }
}
