// Stand-in for the Janus GridEX grid (Janus.Windows.GridEX): the row, cell and format-style types,
// holding only what the billing forms use.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    /// <summary>A row of the grid: a data row (RowIndex = position in the bound list) or the total row (RowIndex -1).</summary>
    public class GridEXRow
    {
        internal GridEXRow(int rowIndex, object dataRow, Action changed)
        {
            RowIndex = rowIndex;
            DataRow = dataRow;
            Cells = new GridEXCellCollection(changed);
        }

        public int RowIndex { get; }
        public object DataRow { get; }
        public GridEXCellCollection Cells { get; }
    }

    /// <summary>The cells of a row by column key; a key not met before gets a blank cell.</summary>
    public class GridEXCellCollection
    {
        private readonly Dictionary<string, GridEXCell> _cells = new Dictionary<string, GridEXCell>();
        private readonly Action _changed;

        internal GridEXCellCollection(Action changed) { _changed = changed; }

        public GridEXCell this[string columnKey]
        {
            get
            {
                columnKey = columnKey ?? "";
                if (!_cells.TryGetValue(columnKey, out var cell))
                    _cells[columnKey] = cell = new GridEXCell(_changed);
                return cell;
            }
        }

        internal GridEXCell Find(string columnKey) =>
            _cells.TryGetValue(columnKey ?? "", out var cell) ? cell : null;
    }

    public class GridEXCell
    {
        private readonly Action _changed;
        private string _text = "";
        private GridEXFormatStyle _formatStyle;

        internal GridEXCell(Action changed) { _changed = changed; }

        public string Text
        {
            get => _text;
            set { _text = value ?? ""; _changed?.Invoke(); }
        }

        /// <summary>Null until a style is given; its ForeColor colours the cell's text.</summary>
        public GridEXFormatStyle FormatStyle
        {
            get => _formatStyle;
            set
            {
                if (_formatStyle != null) _formatStyle.Changed -= OnStyleChanged;
                _formatStyle = value;
                if (_formatStyle != null) _formatStyle.Changed += OnStyleChanged;
                _changed?.Invoke();
            }
        }

        private void OnStyleChanged() => _changed?.Invoke();
    }

    public class GridEXFormatStyle
    {
        private Color _foreColor = Color.Empty;

        internal event Action Changed;

        public Color ForeColor
        {
            get => _foreColor;
            set { _foreColor = value; Changed?.Invoke(); }
        }
    }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }
}
