/*
 * WinForms drop-down lists for finance cycles, organizations and users, built on ucComboBase. The
 * base docks a caption label beside the combo box drp and binds a list with an optional blank
 * first row. A checked list lets the user pick several finance cycles. Each list loads from a
 * short-lived database context, and the combos select rows by ID through drp's ValueMember. The
 * user list and the checked list remember values assigned before their rows exist and apply them
 * once loaded.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Entity;
using ALSARIA.Utility;

namespace ALSARIA.UserControls
{
    /// <summary>
    /// پایه فهرست های کشویی: برچسب و جعبه کشویی drp از ردیف های جدول
    /// </summary>
    public abstract class ucComboBase : UserControl
    {
        public sComboBox drp;
        protected Label lblCaption;

        protected ucComboBase()
        {
            RightToLeft = RightToLeft.Yes;
            Size = new Size(300, 26);
            // ValueMember ID lets SelectedValue and the typed setters pick rows by their ID.
            drp = new sComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, ValueMember = "ID" };
            lblCaption = new Label { Dock = DockStyle.Right, Width = 100, TextAlign = ContentAlignment.MiddleRight };
            // drp is added before the label, so the label docks first and takes its 100px on the
            // right while drp fills what is left.
            Controls.Add(drp);
            Controls.Add(lblCaption);
        }

        public string LableText { get => lblCaption.Text; set => lblCaption.Text = value; }
        public bool AddBlankRow { get; set; }
        public bool Changed { get; set; }
        /// <summary>
        /// lstColumnsSize and DisplayMember are only stored; Bind takes its display member as an
        /// argument instead.
        /// </summary>
        public int[] lstColumnsSize { get; set; }
        public string DisplayMember { get; set; }

        public object SelectedValue
        {
            get => drp.SelectedValue;
            // Null is ignored, so the selection cannot be cleared through this property.
            set { if (value != null) drp.SelectedValue = value; }
        }

        protected void Bind<T>(List<T> rows, string displayMember, T blankRow)
        {
            // The blank row is inserted at index 0 of the caller's own list.
            if (AddBlankRow)
                rows.Insert(0, blankRow);
            drp.DisplayMember = displayMember;
            drp.DataSource = rows;
        }
    }

    public class ucFinance_CycleProperty : ucComboBase
    {
        /// <summary>دوره های مالی؛ دوره سال جاری انتخاب می شود</summary>
        public void Initialize()
        {
            List<Finance_Cycle> rows;
            using (var db = Global.GetDB())
                rows = db.Finance_Cycles.OrderBy(a => a.Code).ToList();
            Bind(rows, "Title", new Finance_Cycle { Title = "" });
            // Picks the cycle whose Code equals the integer date divided by 10000; for a yyyymmdd
            // value such as 14050923 that is 1405.
            var current = rows.FirstOrDefault(a => a.Code == PersianNowDate.NowInt() / 10000);
            if (current != null)
                drp.SelectedItem = current;
        }

        public Finance_Cycle SelectedYear
        {
            get => drp.SelectedItem as Finance_Cycle;
            set { if (value != null) drp.SelectedValue = value.ID; }
        }
    }

    public class ucOrganizationProperty : ucComboBase
    {
        public void Initialize()
        {
            using (var db = Global.GetDB())
                Bind(db.Organizations.OrderBy(a => a.Code).ToList(), "Title", new Organization { Title = "" });
        }

        public Organization SelectedOrganization
        {
            get => drp.SelectedItem as Organization;
            set { if (value != null) drp.SelectedValue = value.ID; }
        }
    }

    /// <summary>فهرست کاربران؛ ردیف خالی (شناسه صفر) یعنی همه کاربران</summary>
    public class ucKarbaranProperty : ucComboBase
    {
        /// <summary>
        /// Keeps a value set before OnLoad binds the list. A value of 0 or less is not applied
        /// after binding.
        /// </summary>
        int _pendingValue;

        protected override void OnLoad(System.EventArgs e)
        {
            using (var db = Global.GetDB())
                Bind(db.Karbaran.OrderBy(a => a.ID).ToList(), "Name", new Karbar { Name = "" });
            // Applies a value that was assigned before the rows existed.
            if (_pendingValue > 0)
                drp.SelectedValue = _pendingValue;
            base.OnLoad(e);
        }

        public new int SelectedValue
        {
            get => Types.ToInt(drp.SelectedValue);
            set
            {
                _pendingValue = value;
                // Before binding, only _pendingValue is stored.
                if (drp.DataSource != null)
                    drp.SelectedValue = value;
            }
        }

        public int SelectedIndex
        {
            get => drp.SelectedIndex;
            // Indexes at or beyond the item count are ignored.
            set { if (value < drp.Items.Count) drp.SelectedIndex = value; }
        }

        public object SelectedItem { get => drp.SelectedItem; set { if (value != null) drp.SelectedItem = value; } }
        public string SelectedText { get; set; }
    }

    /// <summary>فهرست دوره های مالی با امکان انتخاب چند دوره</summary>
    public class ucFinance_Cycle_CheckedListBox : UserControl
    {
        readonly CheckedListBox lst = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Title" };
        readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 20 };
        /// <summary>
        /// IDs assigned through CheckedItemsInt. Initialize checks rows from this list, so
        /// reinitializing restores the last assigned IDs rather than the user's clicks.
        /// </summary>
        List<int> _pending = new List<int>();

        public ucFinance_Cycle_CheckedListBox()
        {
            RightToLeft = RightToLeft.Yes;
            Controls.Add(lst);
            Controls.Add(lblTitle);
        }

        public string Title { get => lblTitle.Text; set => lblTitle.Text = value; }
        public string CheckedItemsString { get; set; }
        public bool Changed { get; set; }

        public void Initialize(HesabdariDBDataContext db)
        {
            lst.Items.Clear();
            foreach (var row in db.Finance_Cycles.OrderBy(a => a.Code).ToList())
                lst.Items.Add(row, _pending.Contains(row.ID));
        }

        /// <summary>شناسه دوره های تیک خورده</summary>
        public List<int> CheckedItemsInt
        {
            // Before Initialize has added rows, returns a copy of the assigned IDs.
            get => lst.Items.Count == 0 ? _pending.ToList() : lst.CheckedItems.Cast<Finance_Cycle>().Select(a => a.ID).ToList();
            set
            {
                // Null is taken as an empty list, which unchecks every row.
                _pending = value ?? new List<int>();
                for (int i = 0; i < lst.Items.Count; i++)
                    lst.SetItemChecked(i, _pending.Contains(((Finance_Cycle)lst.Items[i]).ID));
            }
        }
    }
}
