// Stand-in for the Janus GridEX grid (Janus.Windows.GridEX): the grid control, doing the work on a
// DataGridView. The owner defines the columns on Grid; GridEX binds the list, tracks the current
// row by its position in the list and shows the total row under the rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : Control
    {
        private readonly DataGridView _totals;
        private GridEXRow _totalRow;
        private object _dataSource;
        private int _current = -1;
        private bool _syncing;

        public GridEX()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window,
                RowHeadersWidth = 24,
            };
            _totals = new DataGridView
            {
                Dock = DockStyle.Bottom,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AllowUserToResizeColumns = false,
                ColumnHeadersVisible = false,
                ReadOnly = true,
                ScrollBars = ScrollBars.None,
                TabStop = false,
                BackgroundColor = SystemColors.Control,
                RowHeadersWidth = 24,
                Visible = false,
            };
            _totals.DefaultCellStyle.BackColor = _totals.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
            _totals.DefaultCellStyle.ForeColor = _totals.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            _totals.Height = _totals.RowTemplate.Height + 3;
            Controls.Add(Grid);
            Controls.Add(_totals);

            Grid.ColumnAdded += (s, e) => RebuildTotals();
            Grid.ColumnRemoved += (s, e) => RebuildTotals();
            Grid.ColumnWidthChanged += (s, e) => { if (e.Column.Index < _totals.Columns.Count) _totals.Columns[e.Column.Index].Width = e.Column.Width; };
            Grid.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) try { _totals.HorizontalScrollingOffset = Grid.HorizontalScrollingOffset; } catch { } };
            Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            Grid.DataBindingComplete += (s, e) => SyncCurrentCell();
            Grid.CellContentClick += (s, e) =>
            {   // check boxes write to the bound object at once
                if (e.RowIndex < 0 || !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn column) || column.ReadOnly) return;
                var item = Grid.Rows[e.RowIndex].DataBoundItem;
                var property = item == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(item)[column.DataPropertyName];
                property?.SetValue(item, Convert.ToBoolean(Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue));
            };
            Grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= RowCount) return;
                SetCurrent(e.RowIndex, false);
                RowDoubleClick?.Invoke(this, new RowActionEventArgs(CurrentRow));
            };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.DataError += (s, e) => e.ThrowException = false;
            _totals.SelectionChanged += (s, e) => _totals.ClearSelection();
            _totals.CellPainting += (s, e) =>
            {   // the total row's header shows no current-row arrow
                if (e.ColumnIndex >= 0 || e.RowIndex < 0) return;
                e.PaintBackground(e.ClipBounds, false);
                e.Handled = true;
            };
        }

        #region Properties
        /// <summary>The DataGridView doing the work; its owner defines the columns on it.</summary>
        public DataGridView Grid { get; }

        /// <summary>The bound list (a List&lt;T&gt; or any IList); null clears the rows.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _syncing = true;
                try
                {
                    Grid.DataSource = null;
                    // a fresh binding context: a list bound again must not keep its list
                    // position from before (Mono's DataGridView moves there, even past the end)
                    Grid.BindingContext = new BindingContext();
                    Grid.DataSource = value;
                }
                finally { _syncing = false; }
                _current = RowCount > 0 ? 0 : -1;
                SyncCurrentCell();
                Grid.Invalidate();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A DataTable or other IListSource is no IList, so it counts 0 rows and has no current row
        /// here, even while the grid shows its rows. Janus GridEX binds a DataTable and counts its
        /// rows.
        /// </summary>
        public int RowCount => (_dataSource as IList)?.Count ?? 0;

        /// <summary>The current row, or null when nothing is bound or the list is empty.</summary>
        public GridEXRow CurrentRow
        {
            get
            {
                var list = _dataSource as IList;
                if (list == null || _current < 0 || _current >= list.Count) return null;
                var row = new GridEXRow(_current, list[_current], null);
                foreach (DataGridViewColumn col in Grid.Columns)
                    if (!string.IsNullOrEmpty(col.DataPropertyName))
                        row.Cells[col.Name].Text = FormatValue(GetValue(row.DataRow, col.DataPropertyName), col.DefaultCellStyle.Format);
                return row;
            }
        }

        public new bool Focused => ContainsFocus;
        #endregion

        #region Events
        public event RowActionEventHandler RowDoubleClick;
        public event EventHandler SelectionChanged;
        #endregion

        #region Methods
        public void MoveToRowIndex(int rowIndex)
        {
            if (RowCount == 0) return;
            SetCurrent(Math.Max(0, Math.Min(rowIndex, RowCount - 1)), true);
        }

        /// <summary>Commits the cell being edited to the bound object.</summary>
        public void UpdateData()
        {
            if (Grid.IsCurrentCellInEditMode || Grid.IsCurrentCellDirty)
                Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            Grid.EndEdit();
        }

        /// <summary>Shows again the values of the bound objects, which the caller may have changed.</summary>
        public override void Refresh()
        {
            Grid.Invalidate();
            ApplyTotals();
            base.Refresh();
        }

        /// <summary>The row shown under the rows; its cells are keyed by column key (Name).</summary>
        public GridEXRow GetTotalRow()
        {
            if (_totalRow == null) _totalRow = new GridEXRow(-1, null, ApplyTotals);
            TotalRowVisible = true;
            return _totalRow;
        }

        public bool TotalRowVisible
        {
            get => _totals.Visible;
            set => _totals.Visible = value;
        }

        public static object GetValue(object item, string property)
        {
            if (item == null || string.IsNullOrEmpty(property)) return null;
            return TypeDescriptor.GetProperties(item).Find(property, false)?.GetValue(item);
        }

        public static string FormatValue(object value, string format)
        {
            if (value == null) return "";
            if (!string.IsNullOrEmpty(format) && value is IFormattable f) return f.ToString(format, null);
            return value.ToString();
        }
        #endregion

        #region Internals
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        private void SetCurrent(int index, bool moveCell)
        {
            if (index == _current) return;
            _current = index;
            if (moveCell) SyncCurrentCell();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the list position (which the DataGridView follows when it binds again, e.g. once its
        /// handle is created) and the current cell on the tracked row.
        /// </summary>
        private void SyncCurrentCell()
        {
            if (_syncing || _current < 0 || _current >= RowCount) return;
            _syncing = true;
            try
            {
                if (Grid.BindingContext != null && Grid.DataSource != null)
                {
                    var cm = Grid.BindingContext[Grid.DataSource];
                    if (_current < cm.Count && cm.Position != _current) cm.Position = _current;
                }
                DataGridViewColumn col = Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (col != null && _current < Grid.Rows.Count && Grid.CurrentCell?.RowIndex != _current)
                    Grid.CurrentCell = Grid.Rows[_current].Cells[col.Index];
            }
            catch (Exception) { }
            finally { _syncing = false; }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing || Grid.CurrentCell == null) return;
            SetCurrent(Grid.CurrentCell.RowIndex, false);
        }

        private void RebuildTotals()
        {
            _totals.Columns.Clear();
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                var total = new DataGridViewTextBoxColumn { Name = col.Name, Width = col.Width, Visible = col.Visible, SortMode = DataGridViewColumnSortMode.NotSortable };
                total.DefaultCellStyle.Alignment = col.DefaultCellStyle.Alignment;
                _totals.Columns.Add(total);
            }
            if (_totals.Columns.Count > 0) _totals.Rows.Add();
            ApplyTotals();
        }

        private void ApplyTotals()
        {
            if (_totals.Rows.Count == 0) return;
            var row = _totals.Rows[0];
            for (int i = 0; i < _totals.Columns.Count; i++)
            {
                var cell = _totalRow?.Cells.Find(_totals.Columns[i].Name);
                row.Cells[i].Value = cell?.Text ?? "";
                row.Cells[i].Style.ForeColor = row.Cells[i].Style.SelectionForeColor = cell?.FormatStyle?.ForeColor ?? Color.Empty;
            }
            _totals.Invalidate();
        }
        #endregion
    }
}
