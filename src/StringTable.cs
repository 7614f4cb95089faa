namespace ALSARIA.Trade.Billing.OperationFolder
{
    /// <summary>
    /// Stand-in for the product's hidden string pool. The product's strings are hidden and are
    /// not decoded here: every entry reads as an empty string.
    /// </summary>
    static class StringTable
    {
        public static string Get(int index)
        {
            return string.Empty;
        }
    }
}
