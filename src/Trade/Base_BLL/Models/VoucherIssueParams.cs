/*
 * Holds the values BillingBll.VoucherIssue fills from a billing: Marja is the SystemsType,
 * NoeSanad the status domain ID, and VoucherDate the billing's Tarikh integer.
 */
namespace ALSARIA.Trade.Base_BLL.Models
{
    /// <summary>پارامترهای صدور سند حسابداری یک سند مبدا</summary>
    public class VoucherIssueParams
    {
        public int Marja { get; set; }
        public int PatternType { get; set; }
        public int NoeSanad { get; set; }
        public int FcId { get; set; }
        public int OrgId { get; set; }
        public int VoucherDate { get; set; }
        public string VoucherTime { get; set; }
    }
}
