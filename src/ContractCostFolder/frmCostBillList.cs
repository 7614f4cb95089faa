/*
 * Lists cost bills in a grid, with toolbar actions to add, edit, delete, refresh and print, plus
 * voucher actions when that system is active. RefreshDG copies the chosen filters into fields and
 * starts a background thread. That thread loads rows through CostBillBll and hands them back to
 * the UI thread through Invoke. Search then filters those rows in memory by item total and user,
 * and sorts them by Code. The worker and Search share lstBargehTView_Search, while lstSearch holds
 * exactly what the grid and the printout show. Any successful add, edit or delete ends in a fresh
 * RefreshDG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.EntityView;
using ALSARIA.Enums;
using ALSARIA.ReportGenerator_BLL.Models;
using ALSARIA.Resource;
using ALSARIA.Static;
using ALSARIA.Trade.Base_BLL;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using Microsoft.EntityFrameworkCore;

namespace ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder
{
    public partial class frmCostBillList : Controls.frmBaseView
    {
        #region Fields
        /// <summary>
        /// Every row from the last load, before the in-memory filters; it is written by the load
        /// thread and read by Search.
        /// </summary>
        private List<CostBillView> lstBargehTView_Search;
        /// <summary>
        /// The filtered, sorted rows now bound to the grid; Print uses them and does nothing while
        /// this is still null before the first Search.
        /// </summary>
        private List<CostBillView> lstSearch;
        private Thread loadThread;
        private Thread threadSearch;
        private bool success;
        /// <summary>
        /// Filter values captured by RefreshDG on the UI thread, so the load thread reads these
        /// fields rather than the controls.
        /// </summary>
        private int m_DateFrom;
        private int m_DateTo;

        /// <summary>
        /// Checked type codes from ucNoeHesabdari, passed unchanged to GetAllView.
        /// </summary>
        private List<int> m_NoehHesabdari;
        #endregion
        #region Constructor
        public frmCostBillList()
        {
            InitializeComponent();

            // Child buttons for the voucher menu: issue, delete and view, each acting on the
            // current grid row.
            List<ToolbarButton> lstSubCircu1 = new List<ToolbarButton>();
            lstSubCircu1.Add(new ToolbarButton() { Type = ButtonType.CirculationDaily_Today, Shortcut = "", Click = IssueVoucher_Click });
            lstSubCircu1.Add(new ToolbarButton() { Type = ButtonType.CirculationDaily_Future, Shortcut = "", Click = DeleteVoucher_Click });
            lstSubCircu1.Add(new ToolbarButton() { Type = ButtonType.CirculationDaily_All, Shortcut = "", Click = ViewVoucher_Click });


            List<ToolbarButton> lstButtonsToolBar = new List<ToolbarButton>();
            lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.AddNew, Click = AddNew_Click, Shortcut = Keys.F2.ToString() });
            lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.Edit, Click = Edit_Click, Shortcut = Keys.F3.ToString() });
            lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.Delete, Click = Delete_Click, Shortcut = Keys.F4.ToString() });
            lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.RefreshTaza, Click = Refresh_Click, Shortcut = Keys.F5.ToString() });
            lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.Print, Click = Print_Click, Shortcut = Keys.F8.ToString() });
            // The voucher menu is added only when the CirculationDaily system is active; otherwise
            // those three handlers have no button.
            if (IsActiveSystem(SystemsType.CirculationDaily))
                lstButtonsToolBar.Add(new ToolbarButton() { Type = ButtonType.CirculationDaily, LstChild = lstSubCircu1 });

            ucToolbarProperty1.Init(lstButtonsToolBar, true, "");

            // Column definitions for the grid; only OmolKharidMakhsooseManteghe explicitly asks
            // for a sum, and entries without SumCol take the IntializeGrid default.
            List<IntializeGrid> lstIntializeGrid = new List<IntializeGrid>();
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "Code", NameFarsiCol = " " });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "Counter51", NameFarsiCol = " ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "ShomareHesabHoghughi", NameFarsiCol = "  ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "Counter", NameFarsiCol = " ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "CounterFaliat", NameFarsiCol = "  ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "JamBedehkar", NameFarsiCol = "", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "Darsad", NameFarsiCol = " %", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "JamKala", NameFarsiCol = " ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "OmolKharid", NameFarsiCol = " ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "OmolKharidMakhsooseManteghe", NameFarsiCol = "  ", SumCol = true });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "AvarezZamanForoosh", NameFarsiCol = "  ", SumCol = false });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "HazineHaml", NameFarsiCol = " " });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "HazineBimeh", NameFarsiCol = " " });
            lstIntializeGrid.Add(new IntializeGrid() { NameEnglishCol = "JamCost", NameFarsiCol = " ", SumCol = false });
            // Every column starts 100 wide regardless of content.
            foreach (IntializeGrid item in lstIntializeGrid)
                item.Width = 100;
            ucGridJanusProperty1.Initialize(lstIntializeGrid);
            // Handlers are attached to the inner DG after Initialize, so they bind to the grid it
            // set up.
            ucGridJanusProperty1.DG.SelectionChanged += new EventHandler(ucGridJanusProperty1_SelectionChanged);
            ucGridJanusProperty1.DG.DoubleClick += new EventHandler(ucGridJanusProperty1_DoubleClick);

            // The type list is filled from a short-lived context that is disposed as soon as the
            // list holds its items.
            using (HesabdariDBDataContext db = GetDb())
                ucNoeHesabdari.Initialize(db);
        }
        #endregion

        #region Events
        private void IssueVoucher_Click(object sender, EventArgs e)
        {
            if (ucGridJanusProperty1.CurrentRow() == null)
                return;

            // Issuing reads the bill's own Code as the serial, while delete and view below read
            // the related voucher serial.
            int serial = Types.ToInt(ucGridJanusProperty1.GetCurrentCode("Code"));
            // The grid is reloaded only when VoucherIssue reports success, so the new voucher
            // state shows in the row.
            if (new GeneralMeyhod(CurrentUser).VoucherIssue(serial, NoeBargeh.Hazineh ))
            {
                RefreshDG();
            }
        }
        private void DeleteVoucher_Click(object sender, EventArgs e)
        {
            if (ucGridJanusProperty1.CurrentRow() == null)
                return;

            // A serial of zero or less means the row has no linked voucher, so the user gets
            // BillNotDetected instead of a delete attempt.
            int code = Types.ToInt(ucGridJanusProperty1.GetCurrentCode("SerialHesabdariRelated"));
            if (code <= 0)
                OkErrorMessage.ShowMessage(VoucherView.BillNotDetected);
            else
            {
                if (DeleteVoucher(code) == DialogResult.OK)
                {
                    RefreshDG();
                }
            }
        }
        private void ViewVoucher_Click(object sender, EventArgs e)
        {
            if (ucGridJanusProperty1.CurrentRow() == null)
                return;

            // Same check as delete: a non-positive related serial shows BillNotDetected rather
            // than opening a voucher.
            int code = Types.ToInt(ucGridJanusProperty1.GetCurrentCode("SerialHesabdariRelated"));
            if (code <= 0)
                OkErrorMessage.ShowMessage(VoucherView.BillNotDetected);
            else
                ViewVoucher(code);
        }

        public void LoadDataForDGThread()
        {
            CostBillBll Cbbll = new CostBillBll(CurrentUser);
            // The loaded list is replaced, never cleared, since Search may be copying it on the UI
            // thread meanwhile.
            using (HesabdariDBDataContext db = GetDb())
            {
                lstBargehTView_Search = Cbbll.GetAllView(m_NoehHesabdari, m_DateFrom, m_DateTo, db);
            }
            // A null result is turned into an empty list, so Search and the grid never see null
            // after a finished load.
            if (lstBargehTView_Search == null)
                lstBargehTView_Search = new List<CostBillView>();

            // Skips Invoke once the form is being or has been disposed, since Invoke on a disposed
            // control throws.
            if (Disposing || IsDisposed)
                return ;

            // Grid, Search and toolbar must be touched on the UI thread, so this runs through
            // Invoke. Search then rebinds the grid with the filtered, sorted list, replacing the
            // interim binding set just before it.
            ucGridJanusProperty1.Invoke(new MethodInvoker(()=>{
            ucGridJanusProperty1.DataSource = lstBargehTView_Search.Where(a => a.Vaziat != 101).ToList();
            Search();
            ucGridJanusProperty1.HideLoading();
            // This re-enables the refresh button that RefreshDG disabled, so refresh stays off
            // until the load finishes.
            ucToolbarProperty1.Button(ButtonType.RefreshTaza).Enabled = true; }));
        }

        public override void RefreshDG()
        {
            // Non-admins must pick a user first; a selected value below 1 stops the refresh with a
            // message and keeps the previous rows.
            if (Types.ToInt(ucKarbaranProperty1.SelectedValue) < 1 && ! CurrentUser.IsAdmin)
            {
                OkErrorMessage.ShowMessage("     ");
                return   ;
            }

           
            m_NoehHesabdari = ucNoeHesabdari.CheckedItemsInt;
            m_DateFrom = chkDate.Checked ? ucDateFrom.GetIntegerDate() : 0;
            // With the date filter off, the range is 0 to 200000000. For example, unchecking
            // chkDate sends GetAllView(types, 0, 200000000, db) whatever the date boxes hold.
            m_DateTo = chkDate.Checked ? ucDateTo.GetIntegerDate() : 200000000;

            // The button is disabled and the loading indicator shown before the thread starts;
            // LoadDataForDGThread undoes both on completion.
            ucToolbarProperty1.Button(ButtonType.RefreshTaza).Enabled = false;
            ucGridJanusProperty1.ShowLoading();
            // A background thread does not keep the process alive if the form closes mid-load;
            // closing interrupts it, and the interrupted load then ends without a result.
            threadSearch = new Thread(() => { try { LoadDataForDGThread(); } catch (ThreadInterruptedException) { } }) { IsBackground = true };
            threadSearch.Start();
        }

        private void AddNew_Click(object sender, EventArgs e)
        {
            var frm = new frmCostBillAdd(false);
            // The list reloads when the dialog returns OK, and also when it reports Changed after
            // being closed another way.
            if (frm.ShowDialog() == DialogResult.OK || frm.Changed)
                RefreshDG();
        }

        private void frmCostBillList_Load(object sender, EventArgs e)
        {
            // The order matters: restrictions are applied before the first load, and
            // SetDefaultFilters runs only after the load thread has started.
            CheckMahdoodiat();
            RefreshDG();
            SetDefaultFilters();
        }

        private void SetDefaultFilters()
        {
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            RefreshDG();
        }

        private void Print_Click(object sender, EventArgs e)
        {
            if (lstSearch == null)
                return;
            PrintList(true);
        }

        /// <summary>
        /// Prints the rows as the list currently shows them, with the date range as parameters.
        /// </summary>
        private void PrintList(bool preview)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // When the date filter is off, both parameters are 0. This differs from the 0 to
            // 200000000 range RefreshDG passes to the query.
            parameters.Add("از تاریخ", chkDate.Checked ? ucDateFrom.GetIntegerDate() : 0);
            parameters.Add("تا تاریخ", chkDate.Checked ? ucDateTo.GetIntegerDate() : 0);
            // The report data is lstSearch, so the printout matches the grid's current filters and
            // sort order.
            var reportSetting = new ReportSettingModelView { LstParam = parameters, ReportType = ReportType.CostBill };
            reportSetting.Details = new List<ReportSettingDetailModelView>()
            {
                new ReportSettingDetailModelView { DataSourceName = "CostBillView", LstData = lstSearch, StructType = typeof(CostBillView) }
            };
            var selectReport = new ReportGenerator.FrmSelectReport(reportSetting.ReportType, reportSetting);
            // Cancelling the report chooser ends printing before any preview opens.
            if (selectReport.ShowDialog() != DialogResult.OK)
                return;
            var previewForm = new ReportGenerator.FrmReportPreview(selectReport.SelectedId, reportSetting);
            previewForm.ShowDialog();
        }

        private void ucGridJanusProperty1_SelectionChanged(object sender, EventArgs e)
        {
            if (ucGridJanusProperty1.DataSource == null || ucGridJanusProperty1.DG.CurrentRow == null)
                return;
           
        }

        private void ucGridJanusProperty1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the Edit button, so it follows the same path and checks
            // as F3.
            ucToolbarProperty1.Button(ButtonType.Edit).PerformClick();
        }

        private void frmCostBillList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while loadThread exists and success is false; answering No
            // cancels the close.
            if (loadThread != null && !success)
            {
                if (YesNoMessage.ShowMessage("  ", "") == DialogResult.Yes)
                {
                    loadThread.Interrupt();
                }
                else
                    e.Cancel = true;
            }
        }

        private void frmCostBillList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Each interrupt sits in its own empty catch, so a failure on one thread still
                // lets the other be interrupted and the cleanup below run.
                if (loadThread != null)
                    loadThread.Interrupt();
            }
            catch { }
            try
            {
                if (threadSearch != null)
                    threadSearch.Interrupt();
            }
            catch { }
            // Dropping both lists and the grid binding lets the rows be collected;
            // GetTotalMemory(true) forces a full collection before returning.
            lstSearch = lstBargehTView_Search = null;
            ucGridJanusProperty1.DataSource = null;
            GC.GetTotalMemory(true);
            GC.GetTotalMemory(true);
        }
        #endregion

        #region METHODE

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {

            // Both date boxes follow the checkbox, and their values are used by RefreshDG and
            // PrintList only while it is checked.
            ucDateFrom.Enabled = ucDateTo.Enabled = chkDate.Checked;
            if (chkDate.Checked)
                ucDateFrom.Focus();
        }

        private void chkKala_CheckedChanged(object sender, EventArgs e)
        {
            // Both item-total bounds are enabled together; Search applies them only while chkKala
            // is checked.
            txtMahdoodiyatKala.Enabled = txtKala.Enabled = chkKala.Checked;
            if (chkKala.Checked)
                txtMahdoodiyatKala.Focus();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            // Editing needs a current row bound to a CostBillView; group or empty rows have no
            // DataRow and are ignored.
            if (ucGridJanusProperty1.DG.CurrentRow == null || ucGridJanusProperty1.DG.CurrentRow.DataRow == null)
                return;
            CostBillView Cbv = (CostBillView)ucGridJanusProperty1.DG.CurrentRow.DataRow;
            if (Cbv == null)
                return;

            CostBillBll Cbbll = new CostBillBll(CurrentUser);
            Bargeh bargeh = null;
            // The editable Bargeh is loaded fresh by ID in its own context rather than built from
            // the grid row.
            using (HesabdariDBDataContext db = GetDb())
                bargeh = Cbbll.GetByID(Cbv.ID, db);
            var frm = new frmCostBillAdd(true) { MyObject = bargeh };
            if (frm.ShowDialog() == DialogResult.OK || frm.Changed)
                RefreshDG();

        }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (ucGridJanusProperty1.DG.CurrentRow == null || ucGridJanusProperty1.DG.CurrentRow.DataRow == null)
                return;
            CostBillView Cbv = (CostBillView)ucGridJanusProperty1.DG.CurrentRow.DataRow;
            if (Cbv == null)
                return;
            // Rows with status 102 cannot be deleted; the SanadGhateeShodeh message is shown
            // instead.
            if (Cbv.Vaziat == 102)
            {
                OkErrorMessage.ShowMessage(FarsiMessages.SanadGhateeShodeh);
                return;
            }

            if (YesNoMessage.ShowMessage("   ", "") != DialogResult.Yes)
                return;

            CostBillBll Cbl = new CostBillBll(UserStatic.CurrentUser);
            using (HesabdariDBDataContext dc = GetDb())
            {
                // Delete runs in a transaction. It commits only when Cbl.Delete returns true,
                // rolls back on false with LastOperationResult shown, and rolls back on any
                // exception with its message shown.
                var trn = dc.Database.BeginTransaction();
                try
                {

                    if (Cbl.Delete(Cbv.ID, dc))
                    {
                        trn.Commit();
                        // Reloading happens after Commit, so the new list no longer contains the
                        // deleted bill.
                        RefreshDG();
                    }
                    else
                    {
                        trn.Rollback();
                        OkErrorMessage.ShowMessage(Cbl.LastOperationResult);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    trn.Rollback();
                    OkErrorMessage.ShowMessage(ex.Message);
                    return;
                }
            }
        }

        private void frmCostBillList_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts press the toolbar buttons, so each key runs the same handler as clicking.
            if (e.KeyCode == Keys.F2)
                ucToolbarProperty1.Button(ButtonType.AddNew).PerformClick();
            if (e.KeyCode == Keys.F3)
                ucToolbarProperty1.Button(ButtonType.Edit).PerformClick();
            if (e.KeyCode == Keys.Delete)
                ucToolbarProperty1.Button(ButtonType.Delete).PerformClick();
            if (e.KeyCode == Keys.F5)
                ucToolbarProperty1.Button(ButtonType.RefreshTaza).PerformClick();
            else if (e.KeyCode == Keys.F8)
            {
            }
            // Escape closes the form, which goes through FormClosing and its load prompt.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            // Enter opens Edit only while the grid has focus and the form is not in ForSearch
            // mode.
            if (e.KeyCode == Keys.Enter)
            {
                if (ucGridJanusProperty1.Focused)
                {
                    if (ForSearch)
                    {

                    }
                    else
                        ucToolbarProperty1.Button(ButtonType.Edit).PerformClick();
                }
            }
            // ModifierKeys must equal exactly Control, so Ctrl+Shift+P does not print.
            if (e.KeyCode == Keys.P && ModifierKeys == Keys.Control)
                ucToolbarProperty1.Button(ButtonType.Print).PerformClick();
            if (e.KeyCode == Keys.E && ModifierKeys == Keys.Control)
            {
                
            }

            if (e.Control && e.KeyCode == Keys.C)
            {
             
            }
        }

        private void txtKala_TextChanged(object sender, EventArgs e)
        {
            // Both item-total boxes share this handler, so each keystroke refilters the loaded
            // rows without querying again.
            Search();
        }

        public override void CheckMahdoodiat()
        {


        }

        private void ucKarbaranProperty1_Load(object sender, EventArgs e)
        {
            // Search returns at once here if no rows have loaded yet.
            Search();
        }
        private void Search()
        {
            // Nothing has loaded yet, so there is nothing to filter and the grid keeps its current
            // source.
            if (lstBargehTView_Search == null)
                return;
            // Works on a copy so the loaded list stays whole and each filter change starts from
            // every row but the hidden ones (status 101).
            lstSearch = lstBargehTView_Search.Where(a => a.Vaziat != 101).ToList();

            if (chkKala.Checked)
            {
                // The lower bound always applies while chkKala is checked; the upper bound applies
                // only when it is above zero. For example, lower 100 with upper 0 keeps every row
                // whose JamKala is 100 or more.
                lstSearch = lstSearch.Where(a => a.JamKala >= txtMahdoodiyatKala.DecimalValue).ToList();
                decimal mahdoodiyatKala = txtKala.DecimalValue;
                if (mahdoodiyatKala > 0)
                    lstSearch = lstSearch.Where(a => a.JamKala <= mahdoodiyatKala).ToList();
            }
            // Index 0 and -1 leave the user filter off; otherwise only rows whose CodeKarbar
            // equals the selected positive value remain.
            if (ucKarbaranProperty1.SelectedIndex > 0)
            {
                int codeKarbar = Types.ToInt(ucKarbaranProperty1.SelectedValue);
                if (codeKarbar > 0)
                    lstSearch = lstSearch.Where(a => a.CodeKarbar == codeKarbar).ToList();
            }

            // IsNozooli sorts by Code in descending order; otherwise the sort is ascending.
            if (IsNozooli)
                lstSearch = lstSearch.OrderByDescending(a => a.Code).ToList();
            else
                lstSearch = lstSearch.OrderBy(a => a.Code).ToList();
            // The grid receives its own copy, so later reassignment of lstSearch does not change
            // the bound list.
            ucGridJanusProperty1.DataSource = lstSearch.ToList();
        }
        #endregion
    }
}
