/*
 * Plain data rows with only auto-properties, used to carry bills, contract items, cost-bill items
 * and coefficients into lists and grids. None of these classes holds logic or checks its values,
 * so each value is exactly what the code building the row sets. CostBillView is filled by
 * CostBillBll.GetAllView, which also computes its totals.
 */
namespace ALSARIA.Trade.Billing_BLL.Models
{
    /// <summary>ردیف فهرست صورتحساب ها</summary>
    public class BillingView
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public int Tarikh { get; set; }
        public string FinanceCycle { get; set; }
        public string Organization { get; set; }
        public string Contract { get; set; }
        public string Status { get; set; }
        public decimal TotalItems { get; set; }
        public string Description { get; set; }
        /// <summary>شناسه سند حسابداری صورتحساب؛ صفر وقتی سندی صادر نشده است</summary>
        public int SerialHesabdariRelated { get; set; }
    }

    /// <summary>ردیف قابل انتخاب از اقلام قرارداد</summary>
    public class ContractItemsSelector
    {
        /// <summary>
        /// A plain flag with no link to the other values; the code showing the rows reads and sets
        /// it.
        /// </summary>
        public bool Selected { get; set; }
        public int CI_ID { get; set; }
        public int Dom_ID_Service { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no reference at all.
        /// </summary>
        public int? Reference_ID { get; set; }
        public string Title { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public int ContractCode { get; set; }
        public string ProjectCode { get; set; }
        public string MomentConstructionCode { get; set; }
    }

    /// <summary>
    /// Quantity, Price and Sum each have a Confirm counterpart. Nothing here computes a sum from
    /// quantity and price, so both sums are stored exactly as set.
    /// </summary>
    public class BillingItemView
    {
        public int RowNumber { get; set; }
        public int Kal_ID { get; set; }
        public string Kal_Code { get; set; }
        public string Kal_Title { get; set; }
        public double Quantity { get; set; }
        public double QuantityConfirm { get; set; }
        public decimal Price { get; set; }
        public decimal PriceConfirm { get; set; }
        public decimal Sum { get; set; }
        public decimal SumConfirm { get; set; }
        public string Description { get; set; }
    }

    public class BillingCoefficientView
    {
        public int Pro_ID { get; set; }
        public int Pro_Code { get; set; }
        public string Pro_Title { get; set; }
        public int Dom_ID { get; set; }
        public string Dom_Title { get; set; }
        public double Percent { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>
    /// Unlike BillingItemView, quantities here are decimal and there is a single set of amounts.
    /// Sum is stored, not computed.
    /// </summary>
    public class CostBillItemView
    {
        public int RowNumber { get; set; }
        public int Kal_ID { get; set; }
        public string Kal_Code { get; set; }
        public string Kal_Title { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Sum { get; set; }
        public string Description { get; set; }
        public string Taf_Code_Hazineh { get; set; }
        public string Taf_Title_Hazineh { get; set; }
    }

    /// <summary>ردیف فهرست قبض های بررسی</summary>
    public class CostBillView
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public int Tarikh { get; set; }
        /// <summary>
        /// GetAllView sets this to 102 when an accounting voucher refers to the bill and to 0
        /// otherwise.
        /// </summary>
        public int Vaziat { get; set; }
        public int CodeKarbar { get; set; }
        /// <summary>
        /// ID of that voucher, or 0 when none is found.
        /// </summary>
        public int SerialHesabdariRelated { get; set; }
        /// <summary>
        /// JamKala sums Tedad × Mablagh over the detail rows with Dom_ID_Noe 666, and JamCost sums
        /// the rest.
        /// </summary>
        public decimal JamKala { get; set; }
        public decimal JamCost { get; set; }
        /// <summary>
        /// Set by GetAllView to JamKala + JamCost.
        /// </summary>
        public decimal JamBedehkar { get; set; }
    }
}
