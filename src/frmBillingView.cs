/*
 * Lists bills in a grid, filtered by financial cycle, organization, user and an optional date
 * range. The user can add, edit, delete and print bills and, when the finance system is active,
 * issue, delete or view a bill's accounting voucher. The constructor builds the toolbar and grid
 * columns and opens a connection and a data context that live as long as the form; FormClosed
 * disposes both. Shown clicks Refresh to do the first load through RefreshDG, and the add, edit,
 * delete and voucher handlers call RefreshDG again after a successful change. In search mode,
 * Select, double-click, Enter and F7 hand back the current row's code and bill number with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.EntityView;
using ALSARIA.Trade.Base_BLL.Models;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;

namespace ALSARIA.Trade.Billing.OperationFolder
{
	public class frmBillingView : ALSARIA.Controls.frmBaseView
	{
		/// <summary>
		/// Opened once in the constructor and passed to GetAllView on every reload; disposed in
		/// FormClosed.
		/// </summary>
		private System.Data.Common.DbConnection _connection;
		/// <summary>
		/// Shared context that holds the delete transaction; voucher issue opens its own context
		/// instead.
		/// </summary>
		private ALSARIA.Entity.HesabdariDBDataContext _db;
		/// <summary>
		/// Rows last loaded by RefreshDG and bound to the grid; never null once RefreshDG has run.
		/// </summary>
		private List<BillingView> _billings;
		#region Constructor
		public frmBillingView(bool forSearch)
		{
            #region Main
			_connection = null;
			_db = null;
			components = null;
			#endregion
			InitializeComponent();
			var voucherButtons = new List<ALSARIA.UserControls.ToolbarButton>();
			// The voucher buttons get empty shortcuts and reach the toolbar only as children of
			// Options, which is added only when the finance system is active.
			voucherButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Issue, Shortcut = "", Click = btnIssueVoucher_Click });
			voucherButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.DeleteIssue, Shortcut = "", Click = btnDeleteVoucher_Click });
			voucherButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.ViewIssue, Shortcut = "", Click = btnViewVoucher_Click });
			var toolbarButtons = new List<ALSARIA.UserControls.ToolbarButton>();
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Add, Click = btnAdd_Click, Shortcut = StringTable.Get(0) });
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Edit, Click = btnEdit_Click, Shortcut = StringTable.Get(4444) });
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Delete, Click = btnDelete_Click, Shortcut = StringTable.Get(4452) });
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Refresh, Click = btnRefresh_Click, Shortcut = StringTable.Get(2314) });
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Print, Click = btnPrint_Click, Shortcut = StringTable.Get(8) });
			// Select has no shortcut here; F7 in KeyDown clicks it in search mode.
			toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Select, Click = btnSelect_Click });
			if (IsActiveSystem(ALSARIA.Enums.SystemsType.Finance))
				toolbarButtons.Add(new ALSARIA.UserControls.ToolbarButton() { Type = UserControls.ButtonType.Options, LstChild = voucherButtons });
			toolbar.Init(toolbarButtons, true, "");
            #region DataGridView
            var columns = new List<ALSARIA.EntityView.IntializeGrid>();
			// The Farsi captions double as lookup keys: GetCurrentCode reads the code, bill number
			// and voucher columns by these exact strings, so renaming one breaks edit, delete,
			// select and the voucher handlers.
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(2798), NameFarsiCol = "کد" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4484), NameFarsiCol = "شماره صورتحساب" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4496), NameFarsiCol = "نام سالیانه" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4526), NameFarsiCol = "نام دوره" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4556), NameFarsiCol = "شماره مشترک" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4588), NameFarsiCol = "نام" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4642), NameFarsiCol = "واحد" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4694), NameFarsiCol = "مبلغ بستانکار" });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4736), NameFarsiCol = "اصل صورتحساب" });
			// As a numeric format, an integer date such as 14020115 shows as 1402/01/15.
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4750), NameFarsiCol = "تاریخ صورتحساب", ColumnFormat = "0000/00/00" });
			// SumCol marks the amount columns that the total row adds up.
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(162), NameFarsiCol = "مبلغ", SumCol = true });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(284), NameFarsiCol = "مالیات بر ارزش افزوده", SumCol = true });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4862), NameFarsiCol = "مبلغ قابل پرداخت", SumCol = true });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4908), NameFarsiCol = "مانده بدهکار", SumCol = true });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(4954), NameFarsiCol = "مانده بستانکار", SumCol = true });
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(5002), NameFarsiCol = "شرح آغاز دوره" });
            columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(5038), NameFarsiCol = "شرح پایان دوره" });
            columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = StringTable.Get(5080), NameFarsiCol = "توضیحات" });	
			// The voucher delete and view handlers read the bill's voucher ID from this column.
			columns.Add(new ALSARIA.EntityView.IntializeGrid { NameEnglishCol = "SerialHesabdariRelated", NameFarsiCol = "شماره سند" });

			// Every column gets the same width of 100, whatever its content.
			foreach (var item in columns)
				item.Width = 100;
			grid.Initialize(columns);
			// Double-click goes through the toolbar buttons, so it runs the same handlers as the
			// toolbar.
			grid.DG.RowDoubleClick += Grid_RowDoubleClick;
            #endregion

			ucFinanceCycle.Initialize();
			ucOrganization.Initialize();

			// ForSearch is read in Load to show the Select button, so it must be set before the
			// form is shown; the connection and context are ready before Shown runs the first
			// refresh.
			ForSearch = forSearch;
			_connection = GetCnn();
			_db = GetDb();
		}
		#endregion

		#region Grid Events
		/// <summary>
		/// In search mode a double-click picks the row; otherwise it opens the row for editing.
		/// </summary>
		private void Grid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			if (ForSearch)
			{
				toolbar.Button(ALSARIA.UserControls.ButtonType.Select).PerformClick();
			}
			else
			{
				toolbar.Button(ALSARIA.UserControls.ButtonType.Edit).PerformClick();
			}
		}
		#endregion

		#region functions

		#region record(s) opration
		#region View
		/// <summary>
		/// Empty override, called from Load.
		/// </summary>
		public override void CheckMahdoodiat()
		{
		}
		#endregion
		public override void RefreshDG()
		{
			// Example: with all dates unchecked, a valid from-date of 14020101 and an invalid
			// to-date, fromDate becomes 14020101 and toDate stays 0.
			var fromDate = 0;
			var toDate = 0;
			if (!chkAllDates.Checked)
			{
				if (dateFrom.IsValidDate())
					fromDate = dateFrom.GetIntegerDate();
				if (dateTo.IsValidDate())
					toDate = dateTo.GetIntegerDate();
			}
			var billingBll = new BillingBll(CurrentUser);
			// Each filter goes in as a one-element list, and the fourth filter as an empty list.
			// Dates of 0 are passed when all dates are checked or no valid date was read.
			_billings = billingBll.GetAllView(new List<int> { ALSARIA.Utility.Types.ToInt(ucFinanceCycle.SelectedValue) }, new List<int> { ALSARIA.Utility.Types.ToInt(ucOrganization.SelectedValue) }, new List<int> { ucUser.SelectedValue }, new List<int> {}, fromDate, toDate, _connection);
			if (_billings == null)
				_billings = new List<BillingView>();

			// The row position is saved before rebinding and restored after, so the cursor stays
			// at the same index; if rows were added or removed it can land on a different bill.
			var rowIndex = grid.GetRowIndex();
			grid.DataSource = _billings;
			grid.MoveToRowIndex(rowIndex);
		}
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshDG();
		}

		#endregion
		private void frmBillingView_Load(object sender, EventArgs e)
		{
			CheckMahdoodiat();
			// Select is both visible and enabled only in search mode.
			toolbar.Button(ALSARIA.UserControls.ButtonType.Select).Visible = toolbar.Button(ALSARIA.UserControls.ButtonType.Select).Enabled = ForSearch;
		}

		#region Toolbar Click Events
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The add form gets false and a code of 0; the grid reloads only when it returns OK.
			using var addForm = new frmBillingAdd(false, 0);
			if (addForm.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				RefreshDG();
		}
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (grid.CurrentRow() == null) return;
			// The grid also reloads when the edit form reports Changed, even if it was closed
			// without OK.
			using var editForm = new frmBillingAdd(true, ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("کد")));
			if (editForm.ShowDialog() == System.Windows.Forms.DialogResult.OK || editForm.Changed)
				RefreshDG();
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (grid.CurrentRow() == null) return;
			if (ALSARIA.Controls.MessageForms.YesNoMessage.ShowMessage("آیا از حذف رکورد جاری اطمینان دارید؟") != System.Windows.Forms.DialogResult.Yes) return;
			var id = ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("کد"));
			var billingBll = new ALSARIA.Trade.Billing_BLL.BillingBll(CurrentUser);

			// Delete receives _db, so its work runs inside this transaction. A false result rolls
			// back and shows LastOperationResult, and an exception rolls back and shows the
			// exception. Either way the method returns, so the grid reloads only after a commit.
			using (var transaction = _db.Database.BeginTransaction())
			{
				try
				{
					if (billingBll.Delete(id, _db))
						transaction.Commit();
					else
					{
						transaction.Rollback();
						ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage(billingBll.LastOperationResult);
						return;
					}
				}
				catch (Exception ex)
				{
					transaction.Rollback();
					ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage(ex);
					return;
				}
				RefreshDG();
			}
		}
		#endregion

		private void frmBillingView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			#region Main
			// Escape closes the form with Cancel, which a search caller sees as no selection.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
			// Enter acts only while the grid has focus, but it returns in every case, so it never
			// reaches the later branches.
			if (e.KeyCode == Keys.Enter)
			{
				if (grid.DG.Focused)
					if (ForSearch)
						toolbar.Button(ALSARIA.UserControls.ButtonType.Select).PerformClick();
					else
						toolbar.Button(ALSARIA.UserControls.ButtonType.Edit).PerformClick();
				return;
			}
			else if ((e.KeyCode == Keys.F7) && ForSearch)
				toolbar.Button(ALSARIA.UserControls.ButtonType.Select).PerformClick();
			else if (e.KeyCode == Keys.Delete && grid.DG.Focused)
				toolbar.Button(ALSARIA.UserControls.ButtonType.Delete).PerformClick();
			else if (e.KeyCode == Keys.F2)
				toolbar.Button(ALSARIA.UserControls.ButtonType.Add).PerformClick();
			else if (e.KeyCode == Keys.F3)
				toolbar.Button(ALSARIA.UserControls.ButtonType.Edit).PerformClick();
			else if (e.KeyCode == Keys.F5)
				toolbar.Button(ALSARIA.UserControls.ButtonType.Refresh).PerformClick();
			#endregion
		}
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// With no current row the caller still gets OK, with ID 0 and an empty code.
			CurrentID = grid.CurrentRow() != null ? ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("کد").ToString()) : 0;
			CurrentCode = grid.CurrentRow() != null ? grid.GetCurrentCode("شماره صورتحساب").ToString() : "";
			DialogResult = DialogResult.OK;
			Close();
		}
		private void frmBillingView_Shown(object sender, EventArgs e)
		{
			// The first load happens here, after the form is visible, rather than in the
			// constructor.
			toolbar.Button(ALSARIA.UserControls.ButtonType.Refresh).PerformClick();
		}


		private void frmBillingView_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Each dispose is wrapped on its own and its exceptions are swallowed, so a failure
			// disposing the context still lets the connection be disposed.
			try
			{
				_db.Dispose();
			}
			catch (Exception) { }
			try
			{
				_connection.Dispose();
			}
			catch (Exception) { }
		}

		private void btnDeleteVoucher_Click(object sender, System.EventArgs e)
		{
			if (grid.CurrentRow() == null) return;
			// The voucher number comes from the SerialHesabdariRelated column; a value of 0 or
			// less means no voucher was issued, and a message is shown instead.
			var voucherNo = ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("شماره سند"));
			if (voucherNo <= 0)
			{
				ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage("سند حسابداری برای این رکورد صادر نشده است");
				return;
			}
			// The grid reloads only when DeleteVoucher returns OK.
			if (DeleteVoucher(voucherNo) == System.Windows.Forms.DialogResult.OK)
				RefreshDG();
		}

		private void btnViewVoucher_Click(object sender, System.EventArgs e)
		{
			if (grid.CurrentRow() == null) return;
			var voucherNo = ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("شماره سند"));
			if (voucherNo <= 0)
			{
				ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage("سند حسابداری برای این رکورد صادر نشده است");
				return;
			}
			ViewVoucher(voucherNo);
		}

		private void btnIssueVoucher_Click(object sender, System.EventArgs e)
		{
			if (grid.CurrentRow() == null) return;
			var id = ALSARIA.Utility.Types.ToInt(grid.GetCurrentCode("کد"));
			var billingBll = new ALSARIA.Trade.Billing_BLL.BillingBll(CurrentUser);
			// A fresh context is created for each issue and disposed when the handler ends.
			using (var db = GetDb())
			{
				try
				{
					// VoucherIssue returns the voucher settings for this bill, which are passed to
					// IssueVoucher along with the bill code. An exception from either call is
					// shown to the user and the grid is not reloaded.
					var settings = billingBll.VoucherIssue(id, db);
					if (IssueVoucher(settings.Marja, settings.PatternType, settings.NoeSanad, id, settings.FcId, settings.OrgId, settings.VoucherDate, settings.VoucherTime) == System.Windows.Forms.DialogResult.OK)
						RefreshDG();
				}
				catch (Exception ex)
				{
					ALSARIA.Controls.MessageForms.OkErrorMessage.ShowMessage(ex);
				}
			}
		}
		#region Print



		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			#region Main
			// DataSource is set only by RefreshDG, so nothing prints before the first load.
			if (grid.DataSource == null)
				return;
			#endregion
			PrintReport();
		}
		private void PrintReport()
		{
			#region Main
			// Both dates are read without a validity check; when all dates is checked they are
			// replaced by 0, matching the 0 that RefreshDG sends.
			var fromDate = dateFrom.GetIntegerDate();
			var toDate = dateTo.GetIntegerDate();
			if (chkAllDates.Checked)
			{
				fromDate = 0;
				toDate = 0;
			}
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// The dictionary keys are the parameter names handed to the report setting.
			parameters.Add("از تاریخ", fromDate);
			parameters.Add("تا تاریخ", toDate);
         // The report prints the rows the grid holds now, not a fresh query.
         var rows = grid.GetDataRows<BillingView>();
			var reportSetting = new ALSARIA.ReportGenerator_BLL.Models.ReportSettingModelView { LstParam = parameters, ReportType = ALSARIA.Enums.ReportType.Billing_Billing };
			reportSetting.Details = new List<ALSARIA.ReportGenerator_BLL.Models.ReportSettingDetailModelView>() { 
				new ALSARIA.ReportGenerator_BLL.Models.ReportSettingDetailModelView{ 
					// DataSourceName and StructType describe the rows in LstData to the report.
					DataSourceName = "BillingView",
               LstData = rows, 
					StructType=typeof(ALSARIA.Trade.Billing_BLL.Models.BillingView) 
				} 
			};
			// The user first picks a report for this report type; on cancel nothing is previewed,
			// otherwise the chosen SelectedId drives the preview.
			using var selectReport = new ALSARIA.ReportGenerator.FrmSelectReport(reportSetting.ReportType, reportSetting);
			if (selectReport.ShowDialog() != DialogResult.OK)
				return;
			var selectedId = selectReport.SelectedId;
			using var preview = new ALSARIA.ReportGenerator.FrmReportPreview(selectedId, reportSetting);
			preview.ShowDialog();
			#endregion
		}



		#endregion

        #endregion

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; _db and _connection are disposed in
			// FormClosed.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolbar = new ALSARIA.UserControls.ucToolbarProperty();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.ucFinanceCycle = new ALSARIA.UserControls.ucFinance_CycleProperty();
			this.ucOrganization = new ALSARIA.UserControls.ucOrganizationProperty();
			this.grid = new ALSARIA.UserControls.ucGridJanusProperty();
			this.ucUser = new ALSARIA.UserControls.ucKarbaranProperty();
			this.tlpDate = new System.Windows.Forms.TableLayoutPanel();
			this.lblDateFrom = new System.Windows.Forms.Label();
			this.chkAllDates = new ALSARIA.Controls.sCheckBox();
			this.dateFrom = new ALSARIA.UserControls.ucDate();
			this.dateTo = new ALSARIA.UserControls.ucDate();
			this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
			this.cmbStatus = new ALSARIA.Controls.sComboBox();
			this.tlpMain.SuspendLayout();
			this.tlpDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Changed = false;
			this.toolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolbar.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.toolbar.Location = new System.Drawing.Point(0, 0);
			this.toolbar.Margin = new System.Windows.Forms.Padding(0);
			this.toolbar.Name = "toolbar";
			this.toolbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.toolbar.Size = new System.Drawing.Size(871, 34);
			this.toolbar.TabIndex = 43;
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 4;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.ucFinanceCycle, 0, 0);
			this.tlpMain.Controls.Add(this.ucOrganization, 0, 1);
			this.tlpMain.Controls.Add(this.grid, 0, 2);
			this.tlpMain.Controls.Add(this.ucUser, 2, 0);
			this.tlpMain.Controls.Add(this.tlpDate, 1, 0);
			this.tlpMain.Controls.Add(this.tlpStatus, 1, 1);
			this.tlpMain.Controls.Add(this.cmbStatus, 2, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 34);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpMain.Size = new System.Drawing.Size(871, 521);
			this.tlpMain.TabIndex = 44;
			// 
			// ucFinanceCycle
			// 
			this.ucFinanceCycle.AddBlankRow = false;
			this.ucFinanceCycle.Changed = false;
			this.ucFinanceCycle.DisplayMember = "";
			this.ucFinanceCycle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucFinanceCycle.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.ucFinanceCycle.LableText = "سالیانه";
			this.ucFinanceCycle.Location = new System.Drawing.Point(625, 3);
			this.ucFinanceCycle.lstColumnsSize = new int[] {
        0};
			this.ucFinanceCycle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ucFinanceCycle.Name = "ucFinanceCycle";
			this.ucFinanceCycle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ucFinanceCycle.SelectedValue = null;
			this.ucFinanceCycle.SelectedYear = null;
			this.ucFinanceCycle.Size = new System.Drawing.Size(242, 26);
			this.ucFinanceCycle.TabIndex = 31;
			// 
			// ucOrganization
			// 
			this.ucOrganization.AddBlankRow = false;
			this.ucOrganization.Changed = false;
			this.ucOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucOrganization.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.ucOrganization.LableText = "واحد";
			this.ucOrganization.Location = new System.Drawing.Point(625, 35);
			this.ucOrganization.lstColumnsSize = new int[] {
        0};
			this.ucOrganization.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ucOrganization.Name = "ucOrganization";
			this.ucOrganization.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ucOrganization.SelectedOrganization = null;
			this.ucOrganization.SelectedValue = null;
			this.ucOrganization.Size = new System.Drawing.Size(242, 26);
			this.ucOrganization.TabIndex = 30;
			// 
			// grid
			// 
			this.grid.Changed = false;
			this.tlpMain.SetColumnSpan(this.grid, 4);
			this.grid.DataSource = null;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.grid.Location = new System.Drawing.Point(4, 67);
			this.grid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.grid.Name = "grid";
			this.grid.NextControlForSendingFocuse = null;
			this.grid.PrintSettings = null;
			this.grid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.grid.ShowColumnHeader = true;
			this.grid.ShowFilterBar = true;
			this.grid.ShowGroupBox = true;
			this.grid.ShowGroupTotal = true;
			this.grid.ShowLblSelectAll = true;
			this.grid.ShowRowHeader = true;
			this.grid.ShowToolBar = true;
			this.grid.ShowTotalRow = true;
			this.grid.Size = new System.Drawing.Size(863, 451);
			this.grid.TabIndex = 19;
			// 
			// ucUser
			// 
			this.ucUser.AddBlankRow = true;
			this.ucUser.Changed = false;
			this.ucUser.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.ucUser.Location = new System.Drawing.Point(35, 3);
			this.ucUser.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ucUser.Name = "ucUser";
			this.ucUser.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ucUser.SelectedIndex = -1;
			this.ucUser.SelectedItem = null;
			this.ucUser.SelectedText = "";
			this.ucUser.SelectedValue = 0;
			this.ucUser.Size = new System.Drawing.Size(182, 26);
			this.ucUser.TabIndex = 11;
			// 
			// tlpDate
			// 
			this.tlpDate.ColumnCount = 4;
			this.tlpDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tlpDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tlpDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tlpDate.Controls.Add(this.lblDateFrom, 2, 0);
			this.tlpDate.Controls.Add(this.chkAllDates, 0, 0);
			this.tlpDate.Controls.Add(this.dateFrom, 1, 0);
			this.tlpDate.Controls.Add(this.dateTo, 3, 0);
			this.tlpDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpDate.Location = new System.Drawing.Point(221, 0);
			this.tlpDate.Margin = new System.Windows.Forms.Padding(0);
			this.tlpDate.Name = "tlpDate";
			this.tlpDate.RowCount = 1;
			this.tlpDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDate.Size = new System.Drawing.Size(400, 32);
			this.tlpDate.TabIndex = 3;
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDateFrom.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.lblDateFrom.Location = new System.Drawing.Point(133, 0);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(54, 32);
			this.lblDateFrom.TabIndex = 2;
			this.lblDateFrom.Tag = "123";
			this.lblDateFrom.Text = "تاریخ از";
			this.lblDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkAllDates
			// 
			this.chkAllDates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkAllDates.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.chkAllDates.Location = new System.Drawing.Point(323, 3);
			this.chkAllDates.Name = "chkAllDates";
			this.chkAllDates.Size = new System.Drawing.Size(74, 26);
			this.chkAllDates.TabIndex = 0;
			this.chkAllDates.Tag = "123";
			this.chkAllDates.Text = "همه تاریخ";
			this.chkAllDates.UseVisualStyleBackColor = true;
			// 
			// dateFrom
			// 
			this.dateFrom.BackColor = System.Drawing.Color.LightSlateGray;
			this.dateFrom.Changed = false;
			this.dateFrom.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.dateFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateFrom.ErrorColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.dateFrom.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.dateFrom.Location = new System.Drawing.Point(193, 3);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.Padding = new System.Windows.Forms.Padding(1);
			this.dateFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dateFrom.Size = new System.Drawing.Size(124, 26);
			this.dateFrom.TabIndex = 1;
			this.dateFrom.Tag = "";
			// 
			// dateTo
			// 
			this.dateTo.BackColor = System.Drawing.Color.LightSlateGray;
			this.dateTo.Changed = false;
			this.dateTo.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.dateTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateTo.ErrorColor = System.Drawing.Color.FromArgb(255, 0, 0);
			this.dateTo.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.dateTo.Location = new System.Drawing.Point(3, 3);
			this.dateTo.Name = "dateTo";
			this.dateTo.Padding = new System.Windows.Forms.Padding(1);
			this.dateTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dateTo.Size = new System.Drawing.Size(124, 26);
			this.dateTo.TabIndex = 3;
			this.dateTo.Tag = "";
			// 
			// tlpStatus
			// 
			this.tlpStatus.ColumnCount = 3;
			this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpStatus.Location = new System.Drawing.Point(221, 32);
			this.tlpStatus.Margin = new System.Windows.Forms.Padding(0);
			this.tlpStatus.Name = "tlpStatus";
			this.tlpStatus.RowCount = 1;
			this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpStatus.Size = new System.Drawing.Size(400, 32);
			this.tlpStatus.TabIndex = 4;
			// 
			// cmbStatus
			// 
			this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.cmbStatus.FormattingEnabled = true;
			this.cmbStatus.Items.AddRange(new object[] {
			"همه", "صادر شده", "صادر نشده", "در حال صدور"});
			this.cmbStatus.Location = new System.Drawing.Point(34, 35);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(184, 26);
			this.cmbStatus.TabIndex = 8;
			this.cmbStatus.Tag = "0";
			this.cmbStatus.Visible = false;
			// 
			// frmBillingView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(871, 555);
			this.Controls.Add(this.tlpMain);
			this.Controls.Add(this.toolbar);
			this.Name = "frmBillingView";
			this.Text = "صورتحسابها";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBillingView_FormClosed);
			this.Load += new System.EventHandler(this.frmBillingView_Load);
			this.Shown += new System.EventHandler(this.frmBillingView_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBillingView_KeyDown);
			this.tlpMain.ResumeLayout(false);
			this.tlpDate.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private ALSARIA.UserControls.ucToolbarProperty toolbar;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private ALSARIA.UserControls.ucFinance_CycleProperty ucFinanceCycle;
		private ALSARIA.UserControls.ucOrganizationProperty ucOrganization;
        private ALSARIA.UserControls.ucGridJanusProperty grid;
		/// <summary>
		/// Its SelectedValue is sent as the user filter in RefreshDG; AddBlankRow is set to true in
		/// InitializeComponent.
		/// </summary>
		private ALSARIA.UserControls.ucKarbaranProperty ucUser;
		private System.Windows.Forms.TableLayoutPanel tlpDate;
		private System.Windows.Forms.Label lblDateFrom;
		/// <summary>
		/// When checked, it overrides both date pickers in RefreshDG and in PrintReport.
		/// </summary>
		private ALSARIA.Controls.sCheckBox chkAllDates;
		private ALSARIA.UserControls.ucDate dateFrom;
		private ALSARIA.UserControls.ucDate dateTo;
		private System.Windows.Forms.TableLayoutPanel tlpStatus;
		private ALSARIA.Controls.sComboBox cmbStatus;
		#endregion
	}
}
