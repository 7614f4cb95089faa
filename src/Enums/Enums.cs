/*
 * Holds the fixed integer codes the program stores in its tables: Domain row IDs, the source
 * system (Marja) of vouchers, flags for where an OtherProperty applies, report kinds, detail
 * account kinds and sheet kinds. Casts write these values into int columns, so changing a number
 * changes what existing rows mean.
 */
namespace ALSARIA.Enums
{
    /// <summary>
    /// Domain row IDs: each member's value is the ID of its row in the Domains table.
    /// </summary>
    public enum Enums
    {
        BillingType = 2000,
        BillingMonthlyNeorder = 2001,
        BillingStatus = 2010,
        BillingMonthlyStatePreperation = 2011,
        BillingMonthlyStateApproved = 2012,
        ContractNeshanExtraOrDiscounts = 2020,
        Const_Jam = 2021,
        Const_MajmooeKosoratDak = 2022,
        BillingPropertyTypeProperty = 2030,
        BillingItemRowTypeItem = 2062,
        BillingItemRowTypePrsonnel = 2063,
        BillingItemRowTypeCost = 2064,
        ContractItemTypeMaterial = 2071,
        ContractItemeTypePostItem = 2072,
    }

    public enum SystemsType
    {
        Billing = 1,
        Finance = 2,
        CirculationDaily = 3,
    }

    [System.Flags]
    public enum NoeRadifProperties
    {
        ContractPropotiesRadif = 1,
        OtherPropertyEdit = 2,
        fCommand = 4,
        /// <summary>
        /// All is 7, so a bitwise test against any single flag matches it.
        /// </summary>
        All = ContractPropotiesRadif | OtherPropertyEdit | fCommand,
    }

    public enum ReportType
    {
        Billing = 1,
        Billing_Billing = 2,
        CostBill = 3,
    }

    public enum NoeHesab
    {
        All = 0,
        GroupeTafsiliMoshtara = 1,
        MoshtariGharardad = 2,
        GroupeTafsiliModir = 3,
        Modir = 4,
    }

    public enum NoeBargeh
    {
        Hazineh = 1,
    }
}
