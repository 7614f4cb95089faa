/*
 * Edits one cost bill: header fields (financial cycle, organization unit, contract, customer
 * account, date, code, description) plus a list of line items held in memory until saved. Line
 * items are added, edited or removed through frmCostBillItemAdd dialogs, and each change is
 * followed by RefreshDG, which rebuilds the grid rows from the working list. Saving runs
 * CheckFormFields, builds a new Bargeh from the controls and hands it with the item list to
 * CostBillBll Add or Update, inside a transaction opened by the save button handler. The MyObject
 * setter loads a bill into the controls or clears them, and the id constructor loads through it.
 * The auto-code control's delete button removes the stored bill and returns the form to new-bill
 * mode.
 */
using ALSARIA.Common_BLL;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.EntityView;
using ALSARIA.Enums;
using ALSARIA.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using ALSARIA.Trade.Control;
using Janus.Windows.GridEX;
using ALSARIA.Enums;
using ALSARIA.Base.Goods_BLL;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;

namespace ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder
{
    public class frmCostBillAdd : frmBaseNew
    {

        #region Fields(7) 

        /// <summary>
        /// Display rows built fresh on every RefreshDG call and bound to the grid; they are never
        /// written back, so item changes must go to _listBargehDetails.
        /// </summary>
        private List<CostBillItemView> _myListItemView = new();
        private VahedBll _VahedBll;
        private KalaBll _kalabll;
        /// <summary>
        /// False for a new bill, true after a bill is loaded for editing or saved; it picks Add or
        /// Update in Save, the source of the bill code, and whether closing prompts to save.
        /// </summary>
        private bool _forEdit;
        /// <summary>
        /// Replaced in Save by a new instance that carries only ID and Mat_ID forward from the
        /// previous one.
        /// </summary>
        private Bargeh _myObject;
        /// <summary>
        /// Working list of line items; RefreshDG numbers grid rows in this list's order, so edit
        /// and remove use the grid's current row index as an index into it.
        /// </summary>
        private List<BargehDetail> _listBargehDetails;

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tblMain;
        private ucGridJanusProperty ucgrid;
        private ucAutoCodeProperty ctlAutoCode;
        private Label label5;
        private Label label7;
        private sTextBox txtSharh;
        private ucOrganizationProperty ctlOrg;
        private ucFinance_CycleProperty ctlFinance_Cycle;
        private ucToolbarProperty ucToolBar;
        private ucContractProperty ctlContract;
        private ucDate ctlDate;
        private ucTrackingCode ucTrackingCode1;
        private ucToolbarProperty ctlToolBar2;
        private ucTafsiliProperty ctlTafsiliMoshtari;

        #endregion Fields 

        #region .ctor(2) 

        /// <summary>
        /// Sets up toolbars, grid events, columns and lookup controls but loads no bill; the id
        /// constructor chains here and then assigns MyObject.
        /// </summary>
        public frmCostBillAdd(bool forEdit)
        {
            components = null;
            InitializeComponent();
            // Bottom toolbar: Save on F2 and Exit on F9.
            ucToolBar.Init(new List<ToolbarButton>()
            { 
                new ToolbarButton()
                {
                    Type=ButtonType.Save,
                    Click=ButtonAddSaveItem_Click,
                    Shortcut=Keys.F2.ToString()
                },
                new ToolbarButton()
                {
                    Type=ButtonType.Exit,
                    Click=cmdClose_Click,
                    Shortcut=Keys.F9.ToString()
                }
            }, false);
            // Second toolbar drives the line-item dialogs; its handlers all work on
            // _listBargehDetails.
            ctlToolBar2.Init(new List<ToolbarButton>()
            {
                new ToolbarButton()
                {
                    Type=ButtonType.Add,
                    Click=ButtonAdd_Click,
                    DisplayStyle=ButtonDisplayStyle.Text,
                },
                new ToolbarButton()
                {
                    Type=ButtonType.Edit,
                    Click=ButtonEdit_Click,
                    DisplayStyle=ButtonDisplayStyle.Text,
                },
                new ToolbarButton()
                {
                    Type=ButtonType.Remove,
                    Click=ButtonRemove_Click,
                    DisplayStyle=ButtonDisplayStyle.Text,
                },

            },false);

            // Created before any handler can run, so RefreshDG and the grid buttons have a list
            // even when no bill is loaded.
            _listBargehDetails = new();
            // Going through the property instead of the field also sets the window title.
            ForEdit = forEdit;
            _VahedBll = new VahedBll(UserStatic.CurrentUser);
            _kalabll = new KalaBll(UserStatic.CurrentUser);
             ucgrid.DG.KeyPress += DG_KeyPress;
            ucgrid.DG.RowDoubleClick += new RowActionEventHandler(DG_RowDoubleClick);
            ucgrid.DG.SelectionChanged += DG_SelectionChanged;
            // Each NameEnglishCol is the name of a CostBillItemView property filled in RefreshDG;
            // Price and Sum carry SumCol, and Sum is formatted N0.
            List<IntializeGrid> list = new()
            {
                new IntializeGrid
                {
                    NameEnglishCol = "RowNumber",
                    NameFarsiCol = "ردیف",
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Kal_Code",
                    NameFarsiCol = "کد کالا"
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Kal_Title",
                    NameFarsiCol = "عنوان",
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Quantity",
                    NameFarsiCol = "تعداد",
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Price",
                    NameFarsiCol = "قیمت",
                    SumCol = true
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Sum",
                    NameFarsiCol = "مبلغ",
                    ColumnFormat = "N0",
                    SumCol = true
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Description",
                    NameFarsiCol = "شرح",
                },
                new IntializeGrid
                {
                    NameEnglishCol = "Taf_Code_Hazineh",
                    NameFarsiCol = "شماره حسابداری خدمت"
                },

            };
            // Every column gets the same width of 100 before the grid is initialized.
            foreach (var item in list)
            {
                item.Width = 100;
            }
            ucgrid.Initialize(list);

            ctlFinance_Cycle.Initialize();
            ctlOrg.Initialize();
            // Replaces the list loaded from designer resources, limiting the customer picker to
            // these four account kinds.
            ctlTafsiliMoshtari.NoeHesabTafsiliList = new List<NoeHesab>();
            ctlTafsiliMoshtari.NoeHesabTafsiliList.Add(NoeHesab.GroupeTafsiliMoshtara);
            ctlTafsiliMoshtari.NoeHesabTafsiliList.Add(NoeHesab.MoshtariGharardad);
            ctlTafsiliMoshtari.NoeHesabTafsiliList.Add(NoeHesab.GroupeTafsiliModir);
            ctlTafsiliMoshtari.NoeHesabTafsiliList.Add(NoeHesab.Modir);
            ctlContract.Init();
            ctlContract.ContractChanged += CtlContract_ContractChanged;
        }

        private void CtlContract_ContractChanged()
        {
        
        }

        /// <summary>
        /// The chained constructor has already created the controls, so the MyObject setter can
        /// fill them; the data context lives only for this load.
        /// </summary>
        public frmCostBillAdd(bool forEdit, int id)
            : this(forEdit)
        { 
            using (var db = GetDb())
            {
                MyObject = new CostBillBll(CurrentUser).GetByID(id, db);

            }
        }
        #endregion .ctor 

        #region Methods(54) 

         /// <summary>
         /// Goes through the toolbar buttons so a double-click runs the same add or edit handler as
         /// a click: add when no row is current, otherwise edit.
         /// </summary>
         private void DG_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (ucgrid.CurrentRow() == null) ctlToolBar2.Button(ButtonType.Add).PerformClick();
            else ctlToolBar2.Button(ButtonType.Edit).PerformClick();
        }

        private void DG_SelectionChanged(object sender, EventArgs e)
        {
            if (ucgrid.CurrentRow() == null)
            {
            }
        }
         
        /// <summary>
        /// The setter also changes the window title, so the title follows the switch to edit mode
        /// after a save and back to new mode after a delete.
        /// </summary>
        public override bool ForEdit 
        {
            get
            {
                return _forEdit;
            }
            set
            {
                _forEdit = value;
                this.Text = value ? "ویرایش قبض بررسی" : "تعریف جدید قبض بررسی";
            }
        }

        /// <summary>
        /// Null resets code, tracking id, date (to today), contract, customer, description and
        /// items; the financial cycle and organization selections are left as they were. A non-null
        /// bill fills every control and rebuilds the grid.
        /// </summary>
        public Bargeh MyObject 
        {
            get
            {
                return _myObject;
            }
            set
            {
                _myObject = value; 
                if (value == null)
                { 
                    ucTrackingCode1.Mat_ID = 0;
                    ctlAutoCode.txtCode.Clear();
                    ctlDate.SetIntegerDate(PersianNowDate.NowInt());
                    ctlContract.MyContract = null;
                    ctlTafsiliMoshtari.MyTafsili = null;
                    txtSharh.Text = string.Empty;

                    _listBargehDetails = new();

                    RefreshDG();
                    SetSizeDGColumns();
                }
                else
                {
                
                    ucTrackingCode1.Mat_ID = value.Mat_ID;
                    ctlAutoCode.txtCode.Text = value.Code.ToString();
                    ctlDate.SetIntegerDate(value.Tarikh);
                    ctlTafsiliMoshtari.SetTafsili(value.Taf_ID_Moshtari); 
                    txtSharh.Text = value.Sharh;
                    // Selection is by value, so the dropdown shows the bill's cycle only if that
                    // id is in its list.
                    ctlFinance_Cycle.drp.SelectedValue = value.FC_ID;
                    ctlOrg.drp.SelectedValue = value.Pro_ID_VahedMali;
                    ctlContract.SetContract(value.Con_ID); 

                    // A new list filled from Clone() results, so adding or removing items never
                    // changes value.BargehDetails itself.
                    _listBargehDetails = new();
                    foreach (var item in _myObject.BargehDetails.ToList())
                    {
                        _listBargehDetails.Add(item.Clone());
                    }
                     
                    RefreshDG();
                    SetSizeDGColumns();
                }
            }
        }

        /// <summary>
        /// Creates the list on first access if it is null; Save passes this property to the
        /// business layer.
        /// </summary>
        private List<BargehDetail> ListBargehDetails
        {
            get
            {
                if (_listBargehDetails == null)
                {
                    _listBargehDetails = new();
                }
                return _listBargehDetails;
            }
        }
          
        /// <summary>
        /// One data context serves all the code and name lookups for every row. Row numbers start
        /// at 1, and Sum is Mablagh times Tedad, so Tedad 3 and Mablagh 25000 give Sum 75000.
        /// </summary>
        public void RefreshDG()
        {
            HesabhayeTafsiliBll _tafsiliBll = new HesabhayeTafsiliBll(CurrentUser);
            _myListItemView = new List<CostBillItemView>();
            int rn = 1;
            using (HesabdariDBDataContext db = GetDb())
            {
                CostBillItemView view = null;
                foreach (var row in _listBargehDetails)
                {
                    view = new CostBillItemView
                    {
                        RowNumber = rn++,
                        Kal_ID = row.Kal_ID ?? 0,
                        Quantity = row.Tedad,
                        Price = row.Mablagh,
                        Sum = row.Mablagh * row.Tedad,
                        Description = row.SharheRadif,
                    };
                    // A null service account id is looked up as 0; appending string.Empty turns
                    // the result into a string, and a null result becomes "".
                    view.Taf_Code_Hazineh = _tafsiliBll.GetCodeByID(row.Taf_ID_Khadamat ?? 0, db) + string.Empty;
                    view.Taf_Title_Hazineh = _tafsiliBll.GetNameByID(row.Taf_ID_Khadamat ?? 0, db);

                    // Rows with Dom_ID_Noe 666 take code and title from the goods lookup by
                    // Kal_ID; every other row shows an empty code and its own Title, or "" when
                    // Title is null.
                    if (row.Dom_ID_Noe == 666)
                    {
                        view.Kal_Code = _kalabll.GetCodeByID(row.Kal_ID ?? 0, db);
                        view.Kal_Title = _kalabll.GetNameByID(row.Kal_ID ?? 0, db);
                       
                    }
                    else
                    {
                        view.Kal_Code = "";
                        view.Kal_Title =  row.Title??"";
                       
                    }
                        _myListItemView.Add(view);
                }
            }
            // Rebinding replaces the whole data source; moving to the last row selects the item
            // just appended by the add handler.
            ucgrid.DataSource = _myListItemView;

            if (ucgrid.DataSource != null && ucgrid.DG.RowCount > 0)
                ucgrid.DG.MoveToRowIndex(ucgrid.DG.RowCount - 1);
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure with a message; the first four
        /// also move focus to the offending control. The date's year must equal the selected
        /// cycle's Code, so a date in year 1402 against a cycle whose Code is 1401 is rejected. A
        /// bill with no line items is refused last.
        /// </summary>
        public override bool CheckFormFields()
        { 
            if (ctlFinance_Cycle.drp.SelectedValue == null)
            {
                OkErrorMessage.ShowMessage("لطفا سال مالی را مشخص کنید");
                ctlFinance_Cycle.drp.Focus();
                return false;
            }
            else if (ctlOrg.drp.SelectedValue == null)
            {
                OkErrorMessage.ShowMessage("لطفا واحد مالی را مشخص کنید"); 
                ctlOrg.drp.Focus();
                return false;
            } 
            else if (ctlContract.MyContract == null)
            {
                OkErrorMessage.ShowMessage("لطفا قرارداد را مشخص کنید");
                ctlContract.Focus();
                return false;
            }
            else if (ctlTafsiliMoshtari.MyTafsili == null)
            {
                OkErrorMessage.ShowMessage("لطفا مشتری را مشخص کنید");
                ctlTafsiliMoshtari.Focus();
                return false;
            }
            else if (ctlDate.IsValidDate() == false)
            {
                OkErrorMessage.ShowMessage("لطفا تاریخ را به درستی وارد کنید");
                return false; 
            }
            else if (ctlDate.GetIntegerYear() != ctlFinance_Cycle.SelectedYear.Code)
            {
                OkErrorMessage.ShowMessage("در حال ثبت قبض بررسی خارج از سال مالی تعریف شده هستید"); 
                return false; 
            } 
            else if (_listBargehDetails.Any() == false)
            {
                OkErrorMessage.ShowMessage("لطفا آیتم های قبض را وارد کنید");
                return false; 
            } 
            return true;
        }

        /// <summary>
        /// Returns false on failed validation or a failed business call, so the caller rolls the
        /// transaction back. The bill is rebuilt from the controls, keeping only ID and Mat_ID (0
        /// for a new bill), so fields not set here are not carried from the loaded bill.
        /// </summary>
        private bool Save(HesabdariDBDataContext db)
        {
            if (CheckFormFields() == false) return false;

            _myObject = new Bargeh
            {
                ID = _myObject != null ? _myObject.ID : 0,
                Mat_ID = _myObject != null ? _myObject.Mat_ID : 0
            };
            _myObject.Taf_ID_Moshtari = ctlTafsiliMoshtari.MyTafsili.ID;
            _myObject.FC_ID =Types.ToInt(ctlFinance_Cycle.drp.SelectedValue.ToString());
            _myObject.Pro_ID_VahedMali = Types.ToInt(ctlOrg.drp.SelectedValue);
            // In edit mode the code comes from the text box; for a new bill 0 is sent when
            // auto-code is checked, otherwise the typed integer.
            _myObject.Code = ForEdit ? Types.ToInt(ctlAutoCode.txtCode.Text.Trim()) : (ctlAutoCode.chkAutoCode.Checked ? 0 : ctlAutoCode.txtCode.IntegerValue);
            _myObject.Con_ID = ctlContract.MyContract.ID;
            _myObject.Tarikh = ctlDate.GetIntegerDate();
            _myObject.Sharh = txtSharh.Text.Trim();


            CostBillBll _myBll = new CostBillBll(CurrentUser);

            if (ForEdit == false)
            {
                if (_myBll.Add(_myObject, ListBargehDetails, db))
                {
                    this.Changed = true;
                    OkInfoMessage.ShowMessage();
                }
                else
                {
                    OkErrorMessage.ShowMessage(_myBll.LastOperationResult);
                    return false;
                }
            }
            else
            {
                // Update receives a Clone() of the rebuilt bill, while Add receives _myObject
                // itself.
                if (_myBll.Update(_myObject.Clone(), ListBargehDetails, db))
                {
                    this.Changed = true;
                    OkInfoMessage.ShowMessage();
                }
                else
                {
                    OkErrorMessage.ShowMessage(_myBll.LastOperationResult);
                    return false;
                }
            }
            // Only reached after a successful Add or Update, so a second save on the same form
            // goes through Update.
            ForEdit = true;
            return true;
        }

        private void RefreshTafsiliDetail()
        {
        }

        /// <summary>
        /// The dialog opens in add mode; only an OK result appends its item and rebuilds the grid,
        /// so Cancel leaves the list unchanged.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            var frm = new frmCostBillItemAdd(false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _listBargehDetails.Add(frm.MyObject);
                RefreshDG();
                SetSizeDGColumns();

                ucgrid.Focus();
            }
        }

        /// <summary>
        /// Save and commit share one data context and transaction; a false result or any exception
        /// rolls back and keeps the form open. The dialog closes with OK only after a commit.
        /// </summary>
        private void ButtonAddSaveItem_Click(object sender, EventArgs e)
        {
            using (HesabdariDBDataContext db = GetDb())
            {
                var transation = db.Database.BeginTransaction();
                try
                {
                    if (Save(db))
                    {
                        transation.Commit();
                    }
                    else
                    {
                        transation.Rollback();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    transation.Rollback();
                    OkErrorMessage.ShowMessage(ex);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Only a new bill gets today's date here; an edited bill's date was already set by the
        /// MyObject setter.
        /// </summary>
        private void frmCostBillAdd_Load(object sender, EventArgs e)
        {
            this.CheckMahdoodiat();

            if (ForEdit == false)
                ctlDate.SetIntegerDate(PersianNowDate.NowInt());
            else { }

            RefreshTafsiliDetail();
        }

        private void frmCostBillAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only for a new bill that already has line items. Answering Yes
            // triggers the same save path as the toolbar button, and the form stays open when
            // that save fails.
            if (_listBargehDetails != null && _listBargehDetails.Any() && ForEdit == false)
            {
                if (YesNoMessage.ShowMessage("تغییرات ذخیره نشده است ، آیا مایلید ذخیره شود؟", "ذخیره تغییرات") == DialogResult.Yes)
                {
                    ucToolBar.Button(ButtonType.Save).PerformClick();
                    // ForEdit turns true only inside a successful Save, so it serves as the
                    // success flag for cancelling the close.
                    e.Cancel = ForEdit == false;
                }
            }
        }

        /// <summary>
        /// Returns without action when there are no items or no current row. The item at the grid
        /// row's index goes to the dialog in edit mode, and on OK the dialog's object replaces it
        /// at the same index.
        /// </summary>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            if (_listBargehDetails == null || _listBargehDetails.Any() == false || ucgrid.CurrentRow() == null) return;

            BargehDetail rcb = _listBargehDetails[ucgrid.DG.CurrentRow.RowIndex];
            if (rcb != null)
            {
                var frm = new frmCostBillItemAdd(true);
                frm.MyObject = rcb;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _listBargehDetails[ucgrid.DG.CurrentRow.RowIndex] = frm.MyObject;
                    RefreshDG();
                    SetSizeDGColumns();
                }
            }
            ucgrid.Focus();
        }

        /// <summary>
        /// After confirmation the item at the current row's index is removed and the grid rebuilt,
        /// which renumbers the remaining rows from 1.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            if (_listBargehDetails == null || _listBargehDetails.Any() == false || ucgrid.CurrentRow() == null || ucgrid.DataSource == null) return;
            if (YesNoMessage.ShowMessage("آیا مایلید آیتم حذف شود؟", "هشدار") == DialogResult.Yes)
            {
                BargehDetail item = _listBargehDetails[ucgrid.DG.CurrentRow.RowIndex];
                _listBargehDetails.Remove(item);

                RefreshDG();
                SetSizeDGColumns();

            }
            ucgrid.Focus();


        }

        private void ckAutoCode_CheckedChanged(object sender, EventArgs e)
        {

            if (ucgrid.CurrentRow() == null) return;
        }

        /// <summary>
        /// F2 and Escape go through the toolbar buttons, so they run the same save and exit
        /// handlers as clicks.
        /// </summary>
        private void frmCostBillAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                ucToolBar.Button(ButtonType.Save).PerformClick();
            }
            else if (e.KeyCode == Keys.F3)
            {
            }
            else if (e.KeyCode == Keys.F4)
            {

            }
            else if (e.KeyCode == Keys.Escape)
            {
                ucToolBar.Button(ButtonType.Exit).PerformClick();
            }
            else if (e.KeyCode == Keys.Delete && ucgrid.DG.Focused)
            {

            }
            else if (e.Control)
            {
                if (e.KeyCode == Keys.P)
                {

                }
            }
            else if (e.KeyCode == Keys.F10)
            {
 
            }
        }

        /// <summary>
        /// Closing with Cancel still raises FormClosing, so a new bill with items still prompts to
        /// save.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+')
            {
            }
            ucgrid.Focus();
        }

        public override void CheckMahdoodiat()
        { 
        }

        /// <summary>
        /// Deleting is refused for a bill never saved and needs confirmation. It uses its own data
        /// context and transaction: commit on success, otherwise roll back and show the business
        /// layer's message or the exception text.
        /// </summary>
        private void ctlAutoCode_btnDeleteClicked(object sender, EventArgs e)
        {

            if (ForEdit == false)
            {
                OkErrorMessage.ShowMessage("امکان حذف قبض بررسی وجود ندارد چرا که جدید است");
                return;
            }
            if (YesNoMessage.ShowMessage("آیا مطمئن هستید که قبض بررسی مورد نظر برای شما قابل حذف می باشد؟", "حذف رکورد") != DialogResult.Yes) return;

            using (var db = Global.GetDB())
            {
                CostBillBll _BargehBll = new CostBillBll(CurrentUser);
                var transaction = db.Database.BeginTransaction();
                try
                {
                    if (_BargehBll.Delete(this.MyObject.ID, db))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                        OkErrorMessage.ShowMessage(_BargehBll.LastOperationResult);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    OkErrorMessage.ShowMessage(ex.Message);
                    return;
                }
            }

            // Runs only after a committed delete: the form is marked changed, then cleared through
            // MyObject = null and switched back to new-bill mode, which also restores the title.
            this.Changed = true;
            MyObject = null;
            ForEdit = false;
            ctlAutoCode.txtCode.Text = "";
            this.CheckMahdoodiat();
            RefreshTafsiliDetail();


        }

        private void ctlAutoCode_btnEditClicked(object sender, EventArgs e)
        {
        }

        private void SetSizeDGColumns()
        {

        }

        #endregion Methods 

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in a 5-column, 8-row table whose grid row takes the leftover
        /// height, and wires FormClosing, Load, KeyDown and the auto-code edit and delete events.
        /// The NoeHesabTafsiliList read from resources here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCostBillAdd));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.ucgrid = new ALSARIA.UserControls.ucGridJanusProperty();
            this.ctlToolBar2 = new ALSARIA.UserControls.ucToolbarProperty();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSharh = new ALSARIA.Controls.sTextBox();
            this.ctlContract = new ALSARIA.Trade.Control.ucContractProperty();
            this.ctlFinance_Cycle = new ALSARIA.UserControls.ucFinance_CycleProperty();
            this.ctlOrg = new ALSARIA.UserControls.ucOrganizationProperty();
            this.ctlAutoCode = new ALSARIA.UserControls.ucAutoCodeProperty();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlDate = new ALSARIA.UserControls.ucDate();
            this.ucTrackingCode1 = new ALSARIA.UserControls.ucTrackingCode();
            this.ucToolBar = new ALSARIA.UserControls.ucToolbarProperty();
            this.ctlTafsiliMoshtari = new ALSARIA.UserControls.ucTafsiliProperty();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 5;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tblMain.Controls.Add(this.ctlTafsiliMoshtari, 3, 3);
            this.tblMain.Controls.Add(this.ctlToolBar2, 0, 5);
            this.tblMain.Controls.Add(this.ctlContract, 0, 2);
            this.tblMain.Controls.Add(this.ctlFinance_Cycle, 0, 0);
            this.tblMain.Controls.Add(this.ctlOrg, 0, 1);
            this.tblMain.Controls.Add(this.ctlAutoCode, 3, 0);
            this.tblMain.Controls.Add(this.label5, 3, 2);
            this.tblMain.Controls.Add(this.ctlDate, 4, 2);
            this.tblMain.Controls.Add(this.ucTrackingCode1, 3, 1);
            this.tblMain.Controls.Add(this.ucgrid, 0, 6);
            this.tblMain.Controls.Add(this.label7, 0, 7);
            this.tblMain.Controls.Add(this.txtSharh, 1, 7);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 8;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblMain.Size = new System.Drawing.Size(927, 597);
            this.tblMain.TabIndex = 3;
            // 
            // ucgrid
            // 
            this.ucgrid.Changed = false;
            this.tblMain.SetColumnSpan(this.ucgrid, 5);
            this.ucgrid.DataSource = null;
            this.ucgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucgrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucgrid.Location = new System.Drawing.Point(4, 195);
            this.ucgrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucgrid.Name = "ucgrid";
            this.ucgrid.NextControlForSendingFocuse = null;
            this.ucgrid.PrintSettings = null;
            this.ucgrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucgrid.ShowColumnHeader = true;
            this.ucgrid.ShowFilterBar = false;
            this.ucgrid.ShowGroupBox = false;
            this.ucgrid.ShowGroupTotal = true;
            this.ucgrid.ShowLblSelectAll = false;
            this.ucgrid.ShowRowHeader = true;
            this.ucgrid.ShowToolBar = true;
            this.ucgrid.ShowTotalRow = true;
            this.ucgrid.Size = new System.Drawing.Size(919, 367);
            this.ucgrid.TabIndex = 7;
            // 
            // ctlToolBar2
            // 
            this.ctlToolBar2.Changed = false;
            this.tblMain.SetColumnSpan(this.ctlToolBar2, 5);
            this.ctlToolBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlToolBar2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ctlToolBar2.Location = new System.Drawing.Point(0, 160);
            this.ctlToolBar2.Margin = new System.Windows.Forms.Padding(0);
            this.ctlToolBar2.Name = "ctlToolBar2";
            this.ctlToolBar2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlToolBar2.Size = new System.Drawing.Size(927, 32);
            this.ctlToolBar2.TabIndex = 45;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label7.Location = new System.Drawing.Point(810, 565);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 32);
            this.label7.TabIndex = 4;
            this.label7.Tag = "-1";
            this.label7.Text = "شرح ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSharh
            // 
            this.tblMain.SetColumnSpan(this.txtSharh, 4);
            this.txtSharh.DisabledReplacePersianChar = false;
            this.txtSharh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSharh.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtSharh.HelpIndex = null;
            this.txtSharh.Location = new System.Drawing.Point(3, 568);
            this.txtSharh.Multiline = true;
            this.txtSharh.Name = "txtSharh";
            this.txtSharh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSharh.Size = new System.Drawing.Size(801, 26);
            this.txtSharh.TabIndex = 0;
            this.txtSharh.Tag = "0";
            this.txtSharh.WaterMark = "حداکثر 250 کاراکتر";
            // 
            // ctlContract
            // 
            this.ctlContract.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlContract.btnText = "...";
            this.ctlContract.ChangedContract = false;
            this.tblMain.SetColumnSpan(this.ctlContract, 2);
            this.ctlContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlContract.LabelText = "قرارداد :";
            this.ctlContract.lblText = "";
            this.ctlContract.Location = new System.Drawing.Point(410, 67);
            this.ctlContract.lstColumnsSize = new int[] {
        120,
        100,
        50};
            this.ctlContract.MyContract = null;
            this.ctlContract.Name = "ctlContract";
            this.ctlContract.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tblMain.SetRowSpan(this.ctlContract, 3);
            this.ctlContract.ShowDateTime = false;
            this.ctlContract.Size = new System.Drawing.Size(514, 90);
            this.ctlContract.TabIndex = 38;
            this.ctlContract.txtText = "";
            this.ctlContract.txtWaterMarkText = "کد یا عنوان قرارداد";
            // 
            // ctlFinance_Cycle
            // 
            this.ctlFinance_Cycle.AddBlankRow = false;
            this.ctlFinance_Cycle.Changed = false;
            this.tblMain.SetColumnSpan(this.ctlFinance_Cycle, 2);
            this.ctlFinance_Cycle.DisplayMember = "";
            this.ctlFinance_Cycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlFinance_Cycle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ctlFinance_Cycle.LableText = "سال مالی :";
            this.ctlFinance_Cycle.Location = new System.Drawing.Point(411, 3);
            this.ctlFinance_Cycle.lstColumnsSize = new int[] {
        120};
            this.ctlFinance_Cycle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlFinance_Cycle.Name = "ctlFinance_Cycle";
            this.ctlFinance_Cycle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlFinance_Cycle.SelectedValue = null;
            this.ctlFinance_Cycle.SelectedYear = null;
            this.ctlFinance_Cycle.Size = new System.Drawing.Size(512, 26);
            this.ctlFinance_Cycle.TabIndex = 32;
            // 
            // ctlOrg
            // 
            this.ctlOrg.AddBlankRow = false;
            this.ctlOrg.Changed = false;
            this.tblMain.SetColumnSpan(this.ctlOrg, 2);
            this.ctlOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlOrg.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ctlOrg.LableText = "واحد مالی :";
            this.ctlOrg.Location = new System.Drawing.Point(411, 35);
            this.ctlOrg.lstColumnsSize = new int[] {
        120};
            this.ctlOrg.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlOrg.Name = "ctlOrg";
            this.ctlOrg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlOrg.SelectedOrganization = null;
            this.ctlOrg.SelectedValue = null;
            this.ctlOrg.Size = new System.Drawing.Size(512, 26);
            this.ctlOrg.TabIndex = 31;
            // 
            // ctlAutoCode
            // 
            this.ctlAutoCode.Changed = false;
            this.tblMain.SetColumnSpan(this.ctlAutoCode, 2);
            this.ctlAutoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAutoCode.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ctlAutoCode.LabelText = "شماره قبض :";
            this.ctlAutoCode.Location = new System.Drawing.Point(3, 3);
            this.ctlAutoCode.lstColumnsSize = new int[] {
        100,
        80,
        70};
            this.ctlAutoCode.Name = "ctlAutoCode";
            this.ctlAutoCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlAutoCode.ShowDeleteButton = true;
            this.ctlAutoCode.ShowEditButton = true;
            this.ctlAutoCode.Size = new System.Drawing.Size(374, 26);
            this.ctlAutoCode.TabIndex = 1;
            this.ctlAutoCode.txtText = "";
            this.ctlAutoCode.txtWaterMarkText = "حداکثر8  رقم";
            this.ctlAutoCode.btnEditClicked += new ALSARIA.UserControls.ucAutoCodeProperty.delBtnEditClicked(this.ctlAutoCode_btnEditClicked);
            this.ctlAutoCode.btnDeleteClicked += new ALSARIA.UserControls.ucAutoCodeProperty.delBtnDeleteClicked(this.ctlAutoCode_btnDeleteClicked);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label5.Location = new System.Drawing.Point(283, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 32);
            this.label5.TabIndex = 25;
            this.label5.Tag = "-1";
            this.label5.Text = "تاریخ :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlDate
            // 
            this.ctlDate.BackColor = System.Drawing.Color.LightSlateGray;
            this.ctlDate.Changed = false;
            this.ctlDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ctlDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlDate.ErrorColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ctlDate.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ctlDate.Location = new System.Drawing.Point(133, 67);
            this.ctlDate.Name = "ctlDate";
            this.ctlDate.Padding = new System.Windows.Forms.Padding(1);
            this.ctlDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlDate.Size = new System.Drawing.Size(144, 26);
            this.ctlDate.TabIndex = 39;
            this.ctlDate.Tag = "0";
            // 
            // ucTrackingCode1
            // 
            this.ucTrackingCode1.Changed = false;
            this.tblMain.SetColumnSpan(this.ucTrackingCode1, 2);
            this.ucTrackingCode1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTrackingCode1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucTrackingCode1.Location = new System.Drawing.Point(3, 35);
            this.ucTrackingCode1.lstColumnsSize = new int[] {
        100};
            this.ucTrackingCode1.Mat_ID = 0;
            this.ucTrackingCode1.Name = "ucTrackingCode1";
            this.ucTrackingCode1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucTrackingCode1.Size = new System.Drawing.Size(374, 26);
            this.ucTrackingCode1.TabIndex = 40;
            this.ucTrackingCode1.txtText = "TrackingCode";
            // 
            // ucToolBar
            // 
            this.ucToolBar.Changed = false;
            this.ucToolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucToolBar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucToolBar.Location = new System.Drawing.Point(0, 597);
            this.ucToolBar.Margin = new System.Windows.Forms.Padding(0);
            this.ucToolBar.Name = "ucToolBar";
            this.ucToolBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucToolBar.Size = new System.Drawing.Size(927, 34);
            this.ucToolBar.TabIndex = 44;
            // 
            // ctlTafsiliMoshtari
            // 
            this.ctlTafsiliMoshtari.btnText = "...";
            this.ctlTafsiliMoshtari.Changed = false;
            this.ctlTafsiliMoshtari.ChangedTafsili = false;
            this.tblMain.SetColumnSpan(this.ctlTafsiliMoshtari, 2);
            this.ctlTafsiliMoshtari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlTafsiliMoshtari.FC_ID = 0;
            this.ctlTafsiliMoshtari.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ctlTafsiliMoshtari.LabelText = "طرف حساب/پرسنل :";
            this.ctlTafsiliMoshtari.lblText = "";
            this.ctlTafsiliMoshtari.Location = new System.Drawing.Point(4, 99);
            this.ctlTafsiliMoshtari.lstColumnsSize = new int[] {
        100,
        80,
        40};
            this.ctlTafsiliMoshtari.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlTafsiliMoshtari.MyBankAccount = null;
            this.ctlTafsiliMoshtari.MyCompany = null;
            this.ctlTafsiliMoshtari.MyCost = null;
            this.ctlTafsiliMoshtari.MyPeople = null;
            this.ctlTafsiliMoshtari.MySandoogh = null;
            this.ctlTafsiliMoshtari.MyService = null;
            this.ctlTafsiliMoshtari.MyTafsili = null;
            this.ctlTafsiliMoshtari.Name = "ctlTafsiliMoshtari";
            this.ctlTafsiliMoshtari.NoeHesabPeriod = ALSARIA.Enums.NoeHesab.All;
            this.ctlTafsiliMoshtari.NoeHesabTafsili = ALSARIA.Enums.NoeHesab.All;
            this.ctlTafsiliMoshtari.NoeHesabTafsiliList = ((System.Collections.Generic.List<ALSARIA.Enums.NoeHesab>)(resources.GetObject("ctlTafsiliMoshtari.NoeHesabTafsiliList")));
            this.ctlTafsiliMoshtari.Pro_ID_VahedMali = 0;
            this.ctlTafsiliMoshtari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ctlTafsiliMoshtari.ShowRemind = false;
            this.ctlTafsiliMoshtari.Size = new System.Drawing.Size(372, 26);
            this.ctlTafsiliMoshtari.TabIndex = 46;
            this.ctlTafsiliMoshtari.ToDate = 0;
            this.ctlTafsiliMoshtari.txtText = "";
            this.ctlTafsiliMoshtari.txtWaterMarkText = "کد یا نام خدمات برای جستوجو";
            // 
            // frmCostBillAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 631);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.ucToolBar);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmCostBillAdd";
            this.Text = "تعریف قبض بررسی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCostBillAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmCostBillAdd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCostBillAdd_KeyDown);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
