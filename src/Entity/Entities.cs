/*
 * Plain entity classes, one per table mapped by HesabdariDBDataContext, each keyed by its ID.
 * Fields such as FC_ID, Pro_ID_VahedMali and Kar_ID hold the ID of a row in another table, as the
 * lookups in ViewVoucher show. Contract, Billing and Bargeh each own lists of child rows, tied by
 * the Con_ID, Bil_ID and Bar_ID foreign keys. The Clone methods make shallow copies.
 */
using System.Collections.Generic;

namespace ALSARIA.Entity
{
    /// <summary>کاربر سیستم</summary>
    public class Karbar
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public bool IsAdmin { get; set; }
    }

    /// <summary>ردیف جدول دامنه ها؛ ID برابر مقدار Enums.Enums است</summary>
    public class Domain
    {
        /// <summary>
        /// This ID is configured as never generated, so each Domain must be inserted with its ID
        /// already set.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Holds the parent domain's ID, or null when the row has no parent. DomainBll.GetByDom_ID
        /// lists the rows under one parent.
        /// </summary>
        public int? Dom_ID { get; set; }
        public string Title { get; set; }
    }

    /// <summary>دوره مالی؛ Code سال شمسی است</summary>
    public class Finance_Cycle
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public string Title { get; set; }
    }

    /// <summary>واحد عملیاتی</summary>
    public class Organization
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public string Title { get; set; }
    }

    public class Kala
    {
        public int ID { get; set; }
        /// <summary>
        /// Stored as text, unlike the integer Code of the other tables, which is why
        /// KalaBll.GetCodeByID returns a string.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>حساب تفصیلی (طرف حساب، پرسنل، خدمات)</summary>
    public class HesabhayeTafsili
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public string Title { get; set; }
        public int NoeHesab { get; set; }
    }

    /// <summary>مشخصه های دیگر: اضافات و کسورات با درصد</summary>
    public class OtherProperty
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public string Title { get; set; }
        public int? Dom_ID_Detail { get; set; }
        public double? Percent { get; set; }
        public decimal? Price { get; set; }
        public int? Taf_ID { get; set; }
        public int Noe { get; set; }
    }

    public class Contract
    {
        public int ID { get; set; }
        public int Code { get; set; }
        public string Title { get; set; }
        public List<ContractItem> ContractItems { get; set; }
        public List<ContractProperty> ContractProperties { get; set; }
    }

    public class ContractItem
    {
        public int ID { get; set; }
        public int Con_ID { get; set; }
        public int Dom_ID_Service { get; set; }
        public int? Reference_ID { get; set; }
        public string Title { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public string ProjectCode { get; set; }
        public string SectionCode { get; set; }
    }

    public class ContractProperty
    {
        public int ID { get; set; }
        public int Con_ID { get; set; }
        public int? Pro_ID { get; set; }
        public int Dom_ID { get; set; }
        public double? Value { get; set; }
    }

    /// <summary>صورتحساب</summary>
    public class Billing
    {
        public int ID { get; set; }
        public long Mat_ID { get; set; }
        public string Guid { get; set; }
        public int Code { get; set; }
        public int Tarikh { get; set; }
        public int TarikhConfirm { get; set; }
        public int Dom_ID_Type { get; set; }
        public int Dom_ID_Status { get; set; }
        public string Description { get; set; }
        public int FC_ID { get; set; }
        public int Pro_ID_VahedMali { get; set; }
        public int Con_ID { get; set; }
        public int Kar_ID { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new Billing can take items before it is saved.
        /// </summary>
        public List<BillingItem> BillingItems { get; set; } = new List<BillingItem>();
        public List<BillingProperty> BillingProperties { get; set; } = new List<BillingProperty>();

        /// <summary>
        /// MemberwiseClone duplicates the value fields but copies only the list references. A clone
        /// therefore shares BillingItems and BillingProperties with its source, and adding an item
        /// to either shows in both.
        /// </summary>
        public Billing Clone() => (Billing)MemberwiseClone();
    }

    public class BillingItem
    {
        public int ID { get; set; }
        public int Bil_ID { get; set; }
        public int? Kal_ID { get; set; }
        public int? Taf_ID { get; set; }
        public int? CI_ID { get; set; }
        public int Dom_ID_RowType { get; set; }
        public double Quantity { get; set; }
        public double QuantityConfirm { get; set; }
        public decimal Price { get; set; }
        public decimal PriceConfirm { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }

        public BillingItem Clone() => (BillingItem)MemberwiseClone();
    }

    /// <summary>ضریب (اضافه یا کسر) صورتحساب؛ Quantity درصد است</summary>
    public class BillingProperty
    {
        public int ID { get; set; }
        public int Bil_ID { get; set; }
        public int? Pro_ID { get; set; }
        public int? Dom_ID { get; set; }
        public int Dom_ID_RowType { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>قبض بررسی (صورتحساب هزینه)</summary>
    public class Bargeh
    {
        public int ID { get; set; }
        public long Mat_ID { get; set; }
        public int Code { get; set; }
        public int Tarikh { get; set; }
        public int FC_ID { get; set; }
        public int Pro_ID_VahedMali { get; set; }
        public int Con_ID { get; set; }
        public int? Taf_ID_Moshtari { get; set; }
        public string Sharh { get; set; }
        public int Kar_ID { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new Bargeh can take lines before it is saved.
        /// </summary>
        public List<BargehDetail> BargehDetails { get; set; } = new List<BargehDetail>();

        /// <summary>
        /// Like Billing.Clone, the copy shares one BargehDetails list with its source.
        /// </summary>
        public Bargeh Clone() => (Bargeh)MemberwiseClone();
    }

    public class BargehDetail
    {
        public int ID { get; set; }
        public int Bar_ID { get; set; }
        /// <summary>
        /// frmCostBillItemAdd stores 666 here for a row bound to a Kala and 0 for a free-title row.
        /// </summary>
        public int Dom_ID_Noe { get; set; }
        /// <summary>
        /// Set only for goods rows; Save in the entry form sets it to null for free rows.
        /// </summary>
        public int? Kal_ID { get; set; }
        /// <summary>
        /// For goods rows, this is a copy of the Kala's Name taken when the line was saved.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// The entry form requires both Tedad and Mablagh to be above zero, and shows their product
        /// as the row sum.
        /// </summary>
        public decimal Tedad { get; set; }
        public decimal Mablagh { get; set; }
        /// <summary>
        /// Stays null when no service tafsili account was picked.
        /// </summary>
        public int? Taf_ID_Khadamat { get; set; }
        public string SharheRadif { get; set; }

        /// <summary>
        /// Every field is a value or a string, so this shallow copy is independent: changing the
        /// copy leaves the source untouched.
        /// </summary>
        public BargehDetail Clone() => (BargehDetail)MemberwiseClone();
    }

    /// <summary>سند حسابداری یک سند مبدا (Marja نوع مبدا، Ref_ID شناسه آن)</summary>
    public class Voucher
    {
        public int ID { get; set; }
        /// <summary>
        /// ViewVoucher prints this field as a SystemsType member name.
        /// </summary>
        public int Marja { get; set; }
        public int Ref_ID { get; set; }
        public int PatternType { get; set; }
        public int NoeSanad { get; set; }
        public int FC_ID { get; set; }
        public int Pro_ID_VahedMali { get; set; }
        /// <summary>
        /// ViewVoucher prints Tarikh through the 0000/00/00 number format and shows Time as
        /// written.
        /// </summary>
        public int Tarikh { get; set; }
        public string Time { get; set; }
        public int Kar_ID { get; set; }
    }

    /// <summary>تعریف گزارش: نوع، عنوان و دستور SQL با پارامترهای نام دار</summary>
    public class Report
    {
        public int ID { get; set; }
        public int ReportType { get; set; }
        public string Title { get; set; }
        public string SqlText { get; set; }
    }
}
