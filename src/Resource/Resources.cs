/*
 * Holds the icons and fixed Persian message strings that the screens show, kept as read-only
 * static fields.
 */
using System.Drawing;

namespace ALSARIA.Resource
{
    public enum ImageType
    {
        Veiw,
        Printer,
        Report
    }

    /// <summary>The product's icons are not shipped: every image is a blank 16x16 placeholder.</summary>
    public static class Images
    {
        /// <summary>
        /// The type is ignored and each call creates a new Bitmap, which the caller then owns.
        /// </summary>
        public static Image Png(ImageType type)
        {
            return new Bitmap(16, 16);
        }
    }

    public static class VoucherView
    {
        public static readonly string BillNotDetected = "سند حسابداری برای این قبض صادر نشده است";
    }

    public static class FarsiMessages
    {
        public static readonly string SanadGhateeShodeh = "سند قطعی شده است و امکان حذف وجود ندارد";
    }

    public static class Standards
    {
        public static readonly string NoeBargeh = "نوع برگه";
    }
}
