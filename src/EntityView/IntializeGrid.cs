namespace ALSARIA.EntityView
{
    /// <summary>
    /// One column of a ucGridJanusProperty grid (the name keeps the product's spelling).
    /// </summary>
    public class IntializeGrid
    {
        /// <summary>Column key: the bound object's property name.</summary>
        public string NameEnglishCol { get; set; }
        /// <summary>Column title shown in the header.</summary>
        public string NameFarsiCol { get; set; }
        /// <summary>Show the column's sum in the total row.</summary>
        public bool SumCol { get; set; }
        /// <summary>Format string, e.g. "n0", "C0", "0000/00/00".</summary>
        public string ColumnFormat { get; set; }
        public int Width { get; set; }
        public bool CanEdit { get; set; }
        public JanusColumnType ColumnType { get; set; }
    }

    public enum JanusColumnType
    {
        Text,
        CheckBox
    }
}
