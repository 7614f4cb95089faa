/*
 * Picks one record by its code: a subclass supplies the selectable rows from LoadRows and applies
 * a choice in SelectByID, and ShowSelected writes a code and title into the boxes. Leaving the
 * code box looks up the trimmed text among freshly loaded rows, and the list button shows the same
 * rows in a modal grid. Each lookup opens its own context from Global.GetDB. SelectByCode applies
 * the choice while that context is still open, while ShowList disposes it before showing the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Entity;

namespace ALSARIA.UserControls
{
    /// <summary>یک ردیف قابل انتخاب در فهرست انتخاب</summary>
    public class PickerRow
    {
        public int ID { get; set; }
        /// <summary>
        /// Compared with the trimmed code-box text by exact, case-sensitive string equality, so a
        /// stored "012" does not match a typed "12".
        /// </summary>
        public string Code { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// پایه انتخاب گرها: برچسب، جعبه کد، دکمه فهرست انتخاب و عنوان ردیف انتخاب شده. با وارد کردن
    /// کد و خروج از جعبه، ردیف آن کد پیدا می شود.
    /// </summary>
    public abstract class ucPickerBase : UserControl
    {
        public sTextBox txtCode;
        protected Label lblCaption;
        protected Label lblTitle;
        protected Button btnSelect;

        protected ucPickerBase()
        {
            RightToLeft = RightToLeft.Yes;
            Size = new Size(400, 26);
            lblTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, BorderStyle = BorderStyle.FixedSingle };
            btnSelect = new Button { Dock = DockStyle.Left, Width = 36, Text = "..." };
            txtCode = new sTextBox { Dock = DockStyle.Right, Width = 80 };
            lblCaption = new Label { Dock = DockStyle.Right, Width = 110, TextAlign = ContentAlignment.MiddleRight };
            // WinForms docks the last added control first, so lblCaption and then txtCode take the
            // right edge and btnSelect takes the left edge. lblTitle, first in the array, fills
            // only the width left between them; keep it first when adding controls.
            Controls.AddRange(new Control[] { lblTitle, btnSelect, txtCode, lblCaption });
            // Every time focus leaves the code box, even with the text unchanged, the code is
            // looked up again and SelectByID is called.
            txtCode.Leave += (s, e) => SelectByCode(txtCode.Text.Trim());
            btnSelect.Click += (s, e) => ShowList();
        }

        public string LabelText { get => lblCaption.Text; set => lblCaption.Text = value; }
        public string lblText { get => lblTitle.Text; set => lblTitle.Text = value; }
        public string btnText { get => btnSelect.Text; set => btnSelect.Text = value; }
        public string txtText { get => txtCode.Text; set => txtCode.Text = value; }
        public string txtWaterMarkText { get => txtCode.WaterMark; set => txtCode.WaterMark = value; }
        public int[] lstColumnsSize { get; set; }
        public bool Changed { get; set; }
        public bool ShowRemind { get; set; }
        public int FC_ID { get; set; }
        public int ToDate { get; set; }

        /// <summary>ردیف های قابل انتخاب</summary>
        protected abstract List<PickerRow> LoadRows(HesabdariDBDataContext db);

        /// <summary>ردیف با شناسه id (یا هیچ) را انتخاب می کند</summary>
        protected abstract void SelectByID(int? id);

        /// <summary>
        /// A null code or title is shown as empty text.
        /// </summary>
        protected void ShowSelected(string code, string title)
        {
            txtCode.Text = code ?? "";
            lblTitle.Text = title ?? "";
        }

        /// <summary>
        /// An empty code clears the choice with SelectByID(null). Otherwise all rows are loaded and
        /// the first with an equal Code is chosen. A code with no row also gives SelectByID(null),
        /// so a mistyped code clears the previous choice.
        /// </summary>
        void SelectByCode(string code)
        {
            if (code.Length == 0)
            {
                SelectByID(null);
                return;
            }
            // SelectByID runs inside this using block, while the context is still open.
            using (var db = Global.GetDB())
            {
                var row = LoadRows(db).FirstOrDefault(a => a.Code == code);
                SelectByID(row?.ID);
            }
        }

        void ShowList()
        {
            List<PickerRow> rows;
            // The context is disposed here, before the dialog opens, so LoadRows must return rows
            // already loaded into the list.
            using (var db = Global.GetDB())
                rows = LoadRows(db);
            using (var frm = new frmBase { Text = LabelText, ClientSize = new Size(420, 320) })
            {
                var grid = new DataGridView { Name = "gridRows", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = false };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Code", HeaderText = "کد", Width = 100 });
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Title", HeaderText = "عنوان", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                grid.DataSource = rows;
                // OK is set only when the grid has a current row; setting DialogResult on a modal
                // form closes it.
                EventHandler choose = (s, e) => { if (grid.CurrentRow != null) frm.DialogResult = DialogResult.OK; };
                grid.DoubleClick += choose;
                var btnOk = new Button { Text = "انتخاب", Dock = DockStyle.Bottom };
                btnOk.Click += choose;
                frm.Controls.Add(grid);
                frm.Controls.Add(btnOk);
                frm.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) choose(s, e);
                    else if (e.KeyCode == Keys.Escape) frm.DialogResult = DialogResult.Cancel;
                };
                // On Cancel, or when the form is closed, the current choice stays as it was; a row
                // is applied only through its bound PickerRow.
                if (frm.ShowDialog(this) == DialogResult.OK && grid.CurrentRow?.DataBoundItem is PickerRow row)
                    SelectByID(row.ID);
            }
        }
    }
}
