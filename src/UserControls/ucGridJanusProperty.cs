using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.EntityView;
using Janus.Windows.GridEX;

namespace ALSARIA.UserControls
{
    /// <summary>
    /// The product's grid: a GridEX with the columns given to Initialize, a total row of the SumCol
    /// columns, a select-all check box and a loading label. Rows stay in list order (no sorting), so
    /// a row's index is its position in the bound list.
    /// </summary>
    public class ucGridJanusProperty : UserControl
    {
        #region Fields
        public CheckBox btnSelectAll;
        private readonly Label lblLoading;
        private List<IntializeGrid> _columns = new List<IntializeGrid>();
        private readonly List<string> _groups = new List<string>();
        private bool _showLblSelectAll;
        #endregion

        public ucGridJanusProperty()
        {
            RightToLeft = RightToLeft.Yes;
            DG = new GridEX { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };
            btnSelectAll = new CheckBox { Text = "انتخاب همه", Dock = DockStyle.Top, Height = 24, Visible = false };
            btnSelectAll.CheckedChanged += (s, e) => CheckAllChanged?.Invoke();
            lblLoading = new Label
            {
                Text = "در حال بارگذاری...",
                AutoSize = false,
                Size = new Size(200, 40),
                TextAlign = ContentAlignment.MiddleCenter,
                BorderStyle = BorderStyle.FixedSingle,
                BackColor = SystemColors.Info,
                Anchor = AnchorStyles.None,
                Visible = false
            };
            Controls.Add(DG);
            Controls.Add(btnSelectAll);
            Controls.Add(lblLoading);
            lblLoading.BringToFront();
        }

        #region Properties
        public GridEX DG { get; }

        /// <summary>The bound list (e.g. a List&lt;T&gt;); null empties the grid.</summary>
        public object DataSource
        {
            get => DG.DataSource;
            set
            {
                DG.DataSource = value;
                FillTotalRow();
            }
        }

        public bool ShowLblSelectAll
        {
            get => _showLblSelectAll;
            set { _showLblSelectAll = value; btnSelectAll.Visible = value; }
        }

        public new bool Focused => ContainsFocus;

        // Designer-only settings.
        public bool Changed { get; set; }
        public System.Windows.Forms.Control NextControlForSendingFocuse { get; set; }
        public object PrintSettings { get; set; }
        public bool ShowColumnHeader { get; set; }
        public bool ShowFilterBar { get; set; }
        public bool ShowGroupBox { get; set; }
        public bool ShowGroupTotal { get; set; }
        public bool ShowRowHeader { get; set; }
        public bool ShowToolBar { get; set; }
        public bool ShowTotalRow { get; set; }
        #endregion

        #region Events
        /// <summary>Raised when the select-all check box changes.</summary>
        public event Action CheckAllChanged;
        #endregion

        #region Methods
        /// <summary>Creates exactly the given columns, in order.</summary>
        public void Initialize(List<IntializeGrid> columns)
        {
            _columns = columns?.ToList() ?? new List<IntializeGrid>();
            var grid = DG.Grid;
            grid.Columns.Clear();
            foreach (var c in _columns)
            {
                DataGridViewColumn col = c.ColumnType == JanusColumnType.CheckBox
                    ? new DataGridViewCheckBoxColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Name = c.NameEnglishCol ?? "";
                col.DataPropertyName = c.NameEnglishCol ?? "";
                col.HeaderText = c.NameFarsiCol ?? "";
                col.ReadOnly = !c.CanEdit;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (c.Width > 0) col.Width = c.Width;
                if (!string.IsNullOrEmpty(c.ColumnFormat)) col.DefaultCellStyle.Format = c.ColumnFormat;
                grid.Columns.Add(col);
            }
            DG.TotalRowVisible = _columns.Any(c => c.SumCol);
            FillTotalRow();
        }

        public GridEXRow CurrentRow() => DG.CurrentRow;

        /// <summary>
        /// The current row's value of the column whose Farsi title or English key is <paramref name="name"/>,
        /// else of the bound object's property of that name; null when there is no current row.
        /// A column that has no key (nothing bound) gives an empty string.
        /// </summary>
        public object GetCurrentCode(string name)
        {
            var row = DG.CurrentRow;
            if (row == null) return null;
            var col = _columns.FirstOrDefault(c => c.NameFarsiCol == name)
                      ?? _columns.FirstOrDefault(c => c.NameEnglishCol == name);
            if (col != null && string.IsNullOrEmpty(col.NameEnglishCol)) return string.Empty;
            return GridEX.GetValue(row.DataRow, col?.NameEnglishCol ?? name);
        }

        /// <summary>The current row's position in the bound list, or -1.</summary>
        public int GetRowIndex() => DG.CurrentRow?.RowIndex ?? -1;

        public void MoveToRowIndex(int rowIndex) => DG.MoveToRowIndex(rowIndex);

        /// <summary>The bound objects in list order; empty when nothing is bound.</summary>
        public List<T> GetDataRows<T>() =>
            (DG.DataSource as IEnumerable)?.OfType<T>().ToList() ?? new List<T>();

        // Grouping is kept as calls only: rows stay in list order.
        public void AddGroup(string columnKey) => _groups.Add(columnKey);
        public void ClearGroup() => _groups.Clear();

        public void ShowLoading()
        {
            lblLoading.Location = new Point((Width - lblLoading.Width) / 2, (Height - lblLoading.Height) / 2);
            lblLoading.Visible = true;
            lblLoading.BringToFront();
            lblLoading.Refresh();
        }

        public void HideLoading() => lblLoading.Visible = false;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            DG.Grid.Focus();
        }

        /// <summary>Writes each SumCol column's sum, in the column's format, into the total row.</summary>
        private void FillTotalRow()
        {
            if (!_columns.Any(c => c.SumCol)) return;
            var total = DG.GetTotalRow();
            var rows = GetDataRows<object>();
            foreach (var c in _columns)
            {
                var cell = total.Cells[c.NameEnglishCol];
                cell.FormatStyle = null;
                if (!c.SumCol) { cell.Text = ""; continue; }
                decimal sum = 0;
                foreach (var r in rows)
                {
                    var v = GridEX.GetValue(r, c.NameEnglishCol);
                    try { if (v != null) sum += Convert.ToDecimal(v); } catch (Exception) { }
                }
                cell.Text = GridEX.FormatValue(sum, c.ColumnFormat);
            }
        }
        #endregion
    }
}
