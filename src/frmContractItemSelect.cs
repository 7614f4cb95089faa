/*
 * A modal picker that loads the items of one contract into a checkbox grid and lets the user tick
 * rows, one by one or with the grid's select-all box. The Select button returns the ticked rows
 * through lstSelectedItems with DialogResult.OK, and Exit closes with DialogResult.Cancel. The
 * constructor builds the toolbar and the grid columns before it loads the data. So lstAllItems is
 * already filled when a caller preselects rows by assigning lstSelectedItems after construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.EntityView;
using ALSARIA.Enums;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.UserControls;

namespace ALSARIA.Trade.Billing.OperationFolder
{
    public class frmContractItemSelect : frmBaseNew
    {
        /// <summary>
        /// Holds the dialog result. The Select button writes this field directly, not the property,
        /// so the preselect logic in the setter does not run at that point.
        /// </summary>
        private List<ContractItemsSelector> _lstSelectedItems;
        /// <summary>
        /// Every row bound to the grid. It is null until LoadGrid runs.
        /// </summary>
        private List<ContractItemsSelector> lstAllItems;
        private IContainer components;
        private ucToolbarProperty ucToolbarProperty1;
        private ucGridJanusProperty ucGridJanusProperty1;

        public List<ContractItemsSelector> lstSelectedItems
        {
            get { return _lstSelectedItems; }
            // Assigning marks each passed item that matches an entry of lstAllItems with == as
            // Selected, and ignores items with no match. The value is stored even when it is null
            // or the grid is not loaded yet, but in those cases nothing is marked.
            set
            {
                _lstSelectedItems = value;
                if (value == null) return;
                if (lstAllItems == null) return;
                foreach (var m in value)
                {
                    var item = lstAllItems.FirstOrDefault(a => a == m);
                    if (!ReferenceEquals(item, null))
                        item.Selected = true;
                    // Pushes the changed flags into the grid. It runs once for each passed item,
                    // inside the loop.
                    ucGridJanusProperty1.DG.UpdateData();
                }
            }
        }

        public frmContractItemSelect(int conId)
        {
            lstAllItems = null;
            components = null;
            InitializeComponent();

            #region ToolBar

            var lstToolbarButtons = new List<ToolbarButton>
            {
                new ToolbarButton
                {
                    Type = ButtonType.Select,
                    Click = OnbtnSelect_Click,
                    Shortcut = "CtrlA"
                },
                new ToolbarButton
                {
                    Type = ButtonType.Exit,
                    Click = OnbtnExit_Click,
                    Shortcut = "Esc"
                }
            };
            ucToolbarProperty1.Init(lstToolbarButtons, false);

            #endregion
            #region Grid

            // Selected is the only editable column and shows as a checkbox. Price uses the C0
            // format, which is currency with no decimal places.
            var lstColumns = new List<IntializeGrid>
            {
                new IntializeGrid {NameEnglishCol = "Selected", NameFarsiCol = @"انتخاب", CanEdit = true, ColumnType = JanusColumnType.CheckBox},
                new IntializeGrid {NameEnglishCol = "Title", NameFarsiCol = @"کالا"},
                new IntializeGrid {NameEnglishCol = "MomentConstructionCode", NameFarsiCol = @"کد مقطع"},
                new IntializeGrid {NameEnglishCol = "ProjectCode", NameFarsiCol = @"کد پروژه"},
                new IntializeGrid {NameEnglishCol = "ContractCode", NameFarsiCol = @"کد قرارداد"},
                new IntializeGrid {NameEnglishCol = "Quantity", NameFarsiCol = @"متراژ"},
                new IntializeGrid {NameEnglishCol = "Price", NameFarsiCol = @"قیمت هر متر", ColumnFormat = "C0"}
            };
            foreach (var col in lstColumns)
            {
                // Every column gets the same fixed width of 100.
                col.Width = 100;
            }
            ucGridJanusProperty1.Initialize(lstColumns);
            ucGridJanusProperty1.ShowLblSelectAll = true;
            // The select-all label is switched on and its event is hooked, so the box drives the
            // Selected flag of every row.
            ucGridJanusProperty1.CheckAllChanged += UcGridJanusProperty1OnCheckAllChanged;

            #endregion
            // Data is bound last, once the grid's columns exist.
            LoadGrid(conId);
        }

        private void UcGridJanusProperty1OnCheckAllChanged()
        {
            // Before any data is bound this does nothing. Otherwise it copies the select-all
            // checkbox state onto every data row, and then UpdateData and Refresh make the grid
            // show the new ticks.
            if (ucGridJanusProperty1.DataSource == null) return;
            var lstData = ucGridJanusProperty1.GetDataRows<ContractItemsSelector>();
            foreach (var m in lstData)
            {
                m.Selected = ucGridJanusProperty1.btnSelectAll.Checked;
            }
            ucGridJanusProperty1.DG.UpdateData();
            ucGridJanusProperty1.DG.Refresh();
        }

        #region Methods

        /// <summary>
        /// بارگذاری جدول
        /// </summary>
        private void LoadGrid(int conId)
        {
            var bll = new BillingBll(CurrentUser);
            using (var db = GetDb())
            {
                try
                {
                    // Reads the contract's items with the database context opened here. The
                    // context is disposed when the using block ends, which is before the list is
                    // bound.
                    lstAllItems = bll.GetContractItems(conId, db);
                }
                catch (Exception ex)
                {
                    // On failure the error is shown and lstAllItems is set to an empty list, so
                    // the grid still gets a list rather than null.
                    ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage(ex);
                    lstAllItems = new List<ContractItemsSelector>();
                }
            }
            ucGridJanusProperty1.DataSource = lstAllItems;
        }

        #endregion
        #region Event

        private void OnbtnSelect_Click(object sender, EventArgs e)
        {
            // Takes the ticked rows from the grid's data. With none ticked, an error is shown and
            // the form stays open. Otherwise it closes with OK so the caller can read
            // lstSelectedItems.
            _lstSelectedItems = ucGridJanusProperty1.GetDataRows<ContractItemsSelector>().Where(a => a.Selected).ToList();
            if (lstSelectedItems.Count == 0)
            {
                ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage("هیچ رکوردی انتخاب نشده است");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnbtnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmContractItemSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and Escape click the toolbar's Select and Exit buttons, so these keys take the
            // same path as the buttons, including the empty-selection check.
            if (e.KeyCode == Keys.F2)
                ucToolbarProperty1.Button(ButtonType.Select).PerformClick();
            else if (e.KeyCode == Keys.Escape)
                ucToolbarProperty1.Button(ButtonType.Exit).PerformClick();
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the area above a 34-pixel toolbar docked at the bottom, and both controls
        /// are right-to-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucToolbarProperty1 = new ALSARIA.UserControls.ucToolbarProperty();
            this.ucGridJanusProperty1 = new ALSARIA.UserControls.ucGridJanusProperty();
            this.SuspendLayout();
            // 
            // ucToolbarProperty1
            // 
            this.ucToolbarProperty1.Changed = false;
            this.ucToolbarProperty1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucToolbarProperty1.Font = new System.Drawing.Font("Yekan", 9F);
            this.ucToolbarProperty1.Location = new System.Drawing.Point(0, 421);
            this.ucToolbarProperty1.Margin = new System.Windows.Forms.Padding(0);
            this.ucToolbarProperty1.Name = "ucToolbarProperty1";
            this.ucToolbarProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucToolbarProperty1.Size = new System.Drawing.Size(784, 34);
            this.ucToolbarProperty1.TabIndex = 44;
            // 
            // ucGridJanusProperty1
            // 
            this.ucGridJanusProperty1.Changed = false;
            this.ucGridJanusProperty1.DataSource = null;
            this.ucGridJanusProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGridJanusProperty1.Font = new System.Drawing.Font("Yekan", 9F);
            this.ucGridJanusProperty1.Location = new System.Drawing.Point(0, 0);
            this.ucGridJanusProperty1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucGridJanusProperty1.Name = "ucGridJanusProperty1";
            this.ucGridJanusProperty1.NextControlForSendingFocuse = null;
            this.ucGridJanusProperty1.PrintSettings = null;
            this.ucGridJanusProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucGridJanusProperty1.ShowColumnHeader = true;
            this.ucGridJanusProperty1.ShowFilterBar = true;
            this.ucGridJanusProperty1.ShowGroupBox = true;
            this.ucGridJanusProperty1.ShowGroupTotal = true;
            this.ucGridJanusProperty1.ShowLblSelectAll = false;
            this.ucGridJanusProperty1.ShowRowHeader = true;
            this.ucGridJanusProperty1.ShowToolBar = true;
            this.ucGridJanusProperty1.ShowTotalRow = true;
            this.ucGridJanusProperty1.Size = new System.Drawing.Size(784, 421);
            this.ucGridJanusProperty1.TabIndex = 45;
            // 
            // frmContractItemSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 455);
            this.Controls.Add(this.ucGridJanusProperty1);
            this.Controls.Add(this.ucToolbarProperty1);
            this.MinimumSize = new System.Drawing.Size(800, 365);
            this.Name = "frmContractItemSelect";
            this.Text = "انتخاب قرارداد";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmContractItemSelect_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
