namespace ALSARIA.Trade.Billing.OperationFolder
{
    partial class frmBillingAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Drawing.FontFamily designFontFamily = System.Drawing.SystemFonts.DefaultFont.FontFamily;
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain = new ALSARIA.Controls.sTabPage();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.tlpItems = new System.Windows.Forms.TableLayoutPanel();
            this.gridItems = new ALSARIA.UserControls.ucGridJanusProperty();
            this.toolbarItems = new ALSARIA.UserControls.ucToolbarProperty();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new ALSARIA.Controls.sTextBox();
            this.tabCoefficients = new System.Windows.Forms.TabPage();
            this.gridCoefficients = new ALSARIA.UserControls.ucGridJanusProperty();
            this.toolbarCoefficients = new ALSARIA.UserControls.ucToolbarProperty();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.tlpSummary = new System.Windows.Forms.TableLayoutPanel();
            this.txtTotalItems = new ALSARIA.Controls.sTextBox();
            this.lblTotalItems = new System.Windows.Forms.Label();
            this.lblAdditions = new System.Windows.Forms.Label();
            this.lblDeductions = new System.Windows.Forms.Label();
            this.lblNetAmount = new System.Windows.Forms.Label();
            this.txtAdditions = new ALSARIA.Controls.sTextBox();
            this.txtDeductions = new ALSARIA.Controls.sTextBox();
            this.txtNetAmount = new ALSARIA.Controls.sTextBox();
            this.ucContract = new ALSARIA.Trade.Control.ucContractProperty();
            this.ucFinanceCycle = new ALSARIA.UserControls.ucFinance_CycleProperty();
            this.ucOrganization = new ALSARIA.UserControls.ucOrganizationProperty();
            this.ucAutoCode = new ALSARIA.UserControls.ucAutoCodeProperty();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblConfirmDate = new System.Windows.Forms.Label();
            this.dateConfirm = new ALSARIA.UserControls.ucDate();
            this.dateBilling = new ALSARIA.UserControls.ucDate();
            this.lblFinalAmount = new System.Windows.Forms.Label();
            this.txtFinalAmount = new ALSARIA.Controls.sTextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbType = new ALSARIA.Controls.sComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.ucTrackingCode = new ALSARIA.UserControls.ucTrackingCode();
            this.cmbStatus = new ALSARIA.Controls.sComboBox();
            this.toolbarMain = new ALSARIA.UserControls.ucToolbarProperty();
            this.tlpMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.tlpItems.SuspendLayout();
            this.tabCoefficients.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tlpSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 5;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tlpMain.Controls.Add(this.tabMain, 0, 6);
            this.tlpMain.Controls.Add(this.ucContract, 0, 3);
            this.tlpMain.Controls.Add(this.ucFinanceCycle, 0, 0);
            this.tlpMain.Controls.Add(this.ucOrganization, 0, 1);
            this.tlpMain.Controls.Add(this.ucAutoCode, 3, 0);
            this.tlpMain.Controls.Add(this.lblDate, 3, 3);
            this.tlpMain.Controls.Add(this.lblConfirmDate, 3, 4);
            this.tlpMain.Controls.Add(this.dateConfirm, 4, 4);
            this.tlpMain.Controls.Add(this.dateBilling, 4, 3);
            this.tlpMain.Controls.Add(this.lblFinalAmount, 3, 5);
            this.tlpMain.Controls.Add(this.txtFinalAmount, 4, 5);
            this.tlpMain.Controls.Add(this.lblType, 0, 2);
            this.tlpMain.Controls.Add(this.cmbType, 1, 2);
            this.tlpMain.Controls.Add(this.lblStatus, 3, 2);
            this.tlpMain.Controls.Add(this.ucTrackingCode, 3, 1);
            this.tlpMain.Controls.Add(this.cmbStatus, 4, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 7;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(927, 597);
            this.tlpMain.TabIndex = 3;
            // 
            // tabMain
            // 
            this.tlpMain.SetColumnSpan(this.tabMain, 5);
            this.tabMain.Controls.Add(this.tabItems);
            this.tabMain.Controls.Add(this.tabCoefficients);
            this.tabMain.Controls.Add(this.tabSummary);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(3, 195);
            this.tabMain.Name = "tabMain";
            this.tabMain.RightToLeftLayout = true;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(921, 399);
            this.tabMain.TabIndex = 46;
            // 
            // tabItems
            // 
            this.tabItems.BackColor = System.Drawing.SystemColors.Control;
            this.tabItems.Controls.Add(this.tlpItems);
            this.tabItems.Location = new System.Drawing.Point(4, 25);
            this.tabItems.Name = "tabItems";
            this.tabItems.Padding = new System.Windows.Forms.Padding(3);
            this.tabItems.Size = new System.Drawing.Size(913, 370);
            this.tabItems.TabIndex = 0;
            this.tabItems.Text = "موضوعات صورتحساب";
            // 
            // tlpItems
            // 
            this.tlpItems.ColumnCount = 2;
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItems.Controls.Add(this.gridItems, 0, 1);
            this.tlpItems.Controls.Add(this.toolbarItems, 0, 0);
            this.tlpItems.Controls.Add(this.lblDescription, 0, 2);
            this.tlpItems.Controls.Add(this.txtDescription, 1, 2);
            this.tlpItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpItems.Location = new System.Drawing.Point(3, 3);
            this.tlpItems.Name = "tlpItems";
            this.tlpItems.RowCount = 3;
            this.tlpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItems.Size = new System.Drawing.Size(907, 364);
            this.tlpItems.TabIndex = 46;
            // 
            // gridItems
            // 
            this.gridItems.Changed = false;
            this.tlpItems.SetColumnSpan(this.gridItems, 2);
            this.gridItems.DataSource = null;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridItems.Location = new System.Drawing.Point(4, 37);
            this.gridItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gridItems.Name = "gridItems";
            this.gridItems.NextControlForSendingFocuse = null;
            this.gridItems.PrintSettings = null;
            this.gridItems.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridItems.ShowColumnHeader = true;
            this.gridItems.ShowFilterBar = false;
            this.gridItems.ShowGroupBox = false;
            this.gridItems.ShowGroupTotal = true;
            this.gridItems.ShowLblSelectAll = false;
            this.gridItems.ShowRowHeader = true;
            this.gridItems.ShowToolBar = true;
            this.gridItems.ShowTotalRow = true;
            this.gridItems.Size = new System.Drawing.Size(899, 292);
            this.gridItems.TabIndex = 7;
            // 
            // toolbarItems
            // 
            this.toolbarItems.Changed = false;
            this.tlpItems.SetColumnSpan(this.toolbarItems, 5);
            this.toolbarItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolbarItems.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.toolbarItems.Location = new System.Drawing.Point(0, 0);
            this.toolbarItems.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarItems.Name = "toolbarItems";
            this.toolbarItems.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarItems.Size = new System.Drawing.Size(907, 34);
            this.toolbarItems.TabIndex = 45;
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDescription.Location = new System.Drawing.Point(790, 332);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(114, 32);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "شرح";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDescription
            // 
            this.txtDescription.DisabledReplacePersianChar = false;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDescription.HelpIndex = null;
            this.txtDescription.Location = new System.Drawing.Point(3, 335);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDescription.Size = new System.Drawing.Size(781, 26);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.WaterMark = "شرح";
            // 
            // tabCoefficients
            // 
            this.tabCoefficients.BackColor = System.Drawing.SystemColors.Control;
            this.tabCoefficients.Controls.Add(this.gridCoefficients);
            this.tabCoefficients.Controls.Add(this.toolbarCoefficients);
            this.tabCoefficients.Location = new System.Drawing.Point(4, 25);
            this.tabCoefficients.Name = "tabCoefficients";
            this.tabCoefficients.Padding = new System.Windows.Forms.Padding(3);
            this.tabCoefficients.Size = new System.Drawing.Size(913, 370);
            this.tabCoefficients.TabIndex = 2;
            this.tabCoefficients.Text = "اضافات / کسورات";
            // 
            // gridCoefficients
            // 
            this.gridCoefficients.Changed = false;
            this.gridCoefficients.DataSource = null;
            this.gridCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCoefficients.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.gridCoefficients.Location = new System.Drawing.Point(3, 37);
            this.gridCoefficients.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gridCoefficients.Name = "gridCoefficients";
            this.gridCoefficients.NextControlForSendingFocuse = null;
            this.gridCoefficients.PrintSettings = null;
            this.gridCoefficients.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridCoefficients.ShowColumnHeader = true;
            this.gridCoefficients.ShowFilterBar = false;
            this.gridCoefficients.ShowGroupBox = false;
            this.gridCoefficients.ShowGroupTotal = true;
            this.gridCoefficients.ShowLblSelectAll = false;
            this.gridCoefficients.ShowRowHeader = true;
            this.gridCoefficients.ShowToolBar = true;
            this.gridCoefficients.ShowTotalRow = true;
            this.gridCoefficients.Size = new System.Drawing.Size(907, 330);
            this.gridCoefficients.TabIndex = 47;
            // 
            // toolbarCoefficients
            // 
            this.toolbarCoefficients.Changed = false;
            this.toolbarCoefficients.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarCoefficients.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.toolbarCoefficients.Location = new System.Drawing.Point(3, 3);
            this.toolbarCoefficients.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarCoefficients.Name = "toolbarCoefficients";
            this.toolbarCoefficients.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarCoefficients.Size = new System.Drawing.Size(907, 34);
            this.toolbarCoefficients.TabIndex = 46;
            // 
            // tabSummary
            // 
            this.tabSummary.BackColor = System.Drawing.SystemColors.Control;
            this.tabSummary.Controls.Add(this.tlpSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 25);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabSummary.Size = new System.Drawing.Size(913, 370);
            this.tabSummary.TabIndex = 4;
            this.tabSummary.Text = "خلاصه مبالغ";
            // 
            // tlpSummary
            // 
            this.tlpSummary.ColumnCount = 3;
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tlpSummary.Controls.Add(this.txtTotalItems, 2, 0);
            this.tlpSummary.Controls.Add(this.lblTotalItems, 1, 0);
            this.tlpSummary.Controls.Add(this.lblAdditions, 1, 1);
            this.tlpSummary.Controls.Add(this.lblDeductions, 1, 2);
            this.tlpSummary.Controls.Add(this.lblNetAmount, 1, 3);
            this.tlpSummary.Controls.Add(this.txtAdditions, 2, 1);
            this.tlpSummary.Controls.Add(this.txtDeductions, 2, 2);
            this.tlpSummary.Controls.Add(this.txtNetAmount, 2, 3);
            this.tlpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSummary.Location = new System.Drawing.Point(3, 3);
            this.tlpSummary.Name = "tlpSummary";
            this.tlpSummary.RowCount = 5;
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSummary.Size = new System.Drawing.Size(907, 364);
            this.tlpSummary.TabIndex = 26;
            // 
            // txtTotalItems
            // 
            this.txtTotalItems.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalItems.DisabledReplacePersianChar = false;
            this.txtTotalItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotalItems.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtTotalItems.HelpIndex = null;
            this.txtTotalItems.Location = new System.Drawing.Point(3, 3);
            this.txtTotalItems.Multiline = true;
            this.txtTotalItems.Name = "txtTotalItems";
            this.txtTotalItems.ReadOnly = true;
            this.txtTotalItems.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalItems.Size = new System.Drawing.Size(214, 26);
            this.txtTotalItems.TabIndex = 0;
            this.txtTotalItems.Text = "0";
            this.txtTotalItems.WaterMark = "";
            // 
            // lblTotalItems
            // 
            this.lblTotalItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalItems.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTotalItems.Location = new System.Drawing.Point(223, 0);
            this.lblTotalItems.Name = "lblTotalItems";
            this.lblTotalItems.Size = new System.Drawing.Size(174, 32);
            this.lblTotalItems.TabIndex = 25;
            this.lblTotalItems.Text = "جمع موضوعات";
            this.lblTotalItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAdditions
            // 
            this.lblAdditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdditions.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblAdditions.Location = new System.Drawing.Point(223, 32);
            this.lblAdditions.Name = "lblAdditions";
            this.lblAdditions.Size = new System.Drawing.Size(174, 32);
            this.lblAdditions.TabIndex = 25;
            this.lblAdditions.Text = "جمع اضافات";
            this.lblAdditions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeductions
            // 
            this.lblDeductions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeductions.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDeductions.Location = new System.Drawing.Point(223, 64);
            this.lblDeductions.Name = "lblDeductions";
            this.lblDeductions.Size = new System.Drawing.Size(174, 32);
            this.lblDeductions.TabIndex = 25;
            this.lblDeductions.Text = "جمع کسورات";
            this.lblDeductions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetAmount.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNetAmount.Location = new System.Drawing.Point(223, 96);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Size = new System.Drawing.Size(174, 32);
            this.lblNetAmount.TabIndex = 25;
            this.lblNetAmount.Text = "مبلغ قابل پرداخت";
            this.lblNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAdditions
            // 
            this.txtAdditions.BackColor = System.Drawing.SystemColors.Control;
            this.txtAdditions.DisabledReplacePersianChar = false;
            this.txtAdditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdditions.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtAdditions.ForeColor = System.Drawing.Color.Green;
            this.txtAdditions.HelpIndex = null;
            this.txtAdditions.Location = new System.Drawing.Point(3, 35);
            this.txtAdditions.Multiline = true;
            this.txtAdditions.Name = "txtAdditions";
            this.txtAdditions.ReadOnly = true;
            this.txtAdditions.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAdditions.Size = new System.Drawing.Size(214, 26);
            this.txtAdditions.TabIndex = 0;
            this.txtAdditions.Text = "0";
            this.txtAdditions.WaterMark = "";
            // 
            // txtDeductions
            // 
            this.txtDeductions.BackColor = System.Drawing.SystemColors.Control;
            this.txtDeductions.DisabledReplacePersianChar = false;
            this.txtDeductions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeductions.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDeductions.ForeColor = System.Drawing.Color.Red;
            this.txtDeductions.HelpIndex = null;
            this.txtDeductions.Location = new System.Drawing.Point(3, 67);
            this.txtDeductions.Multiline = true;
            this.txtDeductions.Name = "txtDeductions";
            this.txtDeductions.ReadOnly = true;
            this.txtDeductions.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDeductions.Size = new System.Drawing.Size(214, 26);
            this.txtDeductions.TabIndex = 0;
            this.txtDeductions.Text = "0";
            this.txtDeductions.WaterMark = "";
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.BackColor = System.Drawing.SystemColors.Control;
            this.txtNetAmount.DisabledReplacePersianChar = false;
            this.txtNetAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNetAmount.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNetAmount.HelpIndex = null;
            this.txtNetAmount.Location = new System.Drawing.Point(3, 99);
            this.txtNetAmount.Multiline = true;
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNetAmount.Size = new System.Drawing.Size(214, 26);
            this.txtNetAmount.TabIndex = 0;
            this.txtNetAmount.Text = "0";
            this.txtNetAmount.WaterMark = "";
            // 
            // ucContract
            // 
            this.ucContract.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucContract.btnText = "...";
            this.ucContract.ChangedContract = false;
            this.tlpMain.SetColumnSpan(this.ucContract, 2);
            this.ucContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucContract.LabelText = "قرارداد";
            this.ucContract.lblText = "";
            this.ucContract.Location = new System.Drawing.Point(410, 99);
            this.ucContract.lstColumnsSize = new int[] { 120, 100, 50 };
            this.ucContract.MyContract = null;
            this.ucContract.Name = "ucContract";
            this.ucContract.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tlpMain.SetRowSpan(this.ucContract, 3);
            this.ucContract.ShowDateTime = false;
            this.ucContract.Size = new System.Drawing.Size(514, 90);
            this.ucContract.TabIndex = 38;
            this.ucContract.txtText = "";
            this.ucContract.txtWaterMarkText = "کد قرارداد";
            // 
            // ucFinanceCycle
            // 
            this.ucFinanceCycle.AddBlankRow = false;
            this.ucFinanceCycle.Changed = false;
            this.tlpMain.SetColumnSpan(this.ucFinanceCycle, 2);
            this.ucFinanceCycle.DisplayMember = "";
            this.ucFinanceCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFinanceCycle.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ucFinanceCycle.LableText = "دوره مالی";
            this.ucFinanceCycle.Location = new System.Drawing.Point(411, 3);
            this.ucFinanceCycle.lstColumnsSize = new int[] { 120 };
            this.ucFinanceCycle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucFinanceCycle.Name = "ucFinanceCycle";
            this.ucFinanceCycle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucFinanceCycle.SelectedValue = null;
            this.ucFinanceCycle.SelectedYear = null;
            this.ucFinanceCycle.Size = new System.Drawing.Size(512, 26);
            this.ucFinanceCycle.TabIndex = 32;
            // 
            // ucOrganization
            // 
            this.ucOrganization.AddBlankRow = false;
            this.ucOrganization.Changed = false;
            this.tlpMain.SetColumnSpan(this.ucOrganization, 2);
            this.ucOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOrganization.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ucOrganization.LableText = "واحد عملیاتی";
            this.ucOrganization.Location = new System.Drawing.Point(411, 35);
            this.ucOrganization.lstColumnsSize = new int[] { 120 };
            this.ucOrganization.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucOrganization.Name = "ucOrganization";
            this.ucOrganization.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucOrganization.SelectedOrganization = null;
            this.ucOrganization.SelectedValue = null;
            this.ucOrganization.Size = new System.Drawing.Size(512, 26);
            this.ucOrganization.TabIndex = 31;
            // 
            // ucAutoCode
            // 
            this.ucAutoCode.Changed = false;
            this.tlpMain.SetColumnSpan(this.ucAutoCode, 2);
            this.ucAutoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAutoCode.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ucAutoCode.LabelText = "کد صورتحساب";
            this.ucAutoCode.Location = new System.Drawing.Point(3, 3);
            this.ucAutoCode.lstColumnsSize = new int[] { 120, 80, 70 };
            this.ucAutoCode.Name = "ucAutoCode";
            this.ucAutoCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucAutoCode.ShowDeleteButton = true;
            this.ucAutoCode.ShowEditButton = true;
            this.ucAutoCode.ShowOtherButton = true;
            this.ucAutoCode.Size = new System.Drawing.Size(354, 26);
            this.ucAutoCode.TabIndex = 1;
            this.ucAutoCode.txtText = "";
            this.ucAutoCode.txtWaterMarkText = "کد";
            this.ucAutoCode.btnEditClicked += new ALSARIA.UserControls.ucAutoCodeProperty.delBtnEditClicked(this.ucAutoCode_btnEditClicked);
            this.ucAutoCode.btnDeleteClicked += new ALSARIA.UserControls.ucAutoCodeProperty.delBtnDeleteClicked(this.ucAutoCode_btnDeleteClicked);
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDate.Location = new System.Drawing.Point(243, 96);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(114, 32);
            this.lblDate.TabIndex = 25;
            this.lblDate.Text = "تاریخ";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConfirmDate
            // 
            this.lblConfirmDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConfirmDate.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblConfirmDate.Location = new System.Drawing.Point(243, 128);
            this.lblConfirmDate.Name = "lblConfirmDate";
            this.lblConfirmDate.Size = new System.Drawing.Size(114, 32);
            this.lblConfirmDate.TabIndex = 25;
            this.lblConfirmDate.Text = "تاریخ تائید";
            this.lblConfirmDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateConfirm
            // 
            this.dateConfirm.BackColor = System.Drawing.Color.LightSlateGray;
            this.dateConfirm.Changed = false;
            this.dateConfirm.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dateConfirm.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateConfirm.Enabled = false;
            this.dateConfirm.ErrorColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.dateConfirm.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dateConfirm.Location = new System.Drawing.Point(93, 131);
            this.dateConfirm.Name = "dateConfirm";
            this.dateConfirm.Padding = new System.Windows.Forms.Padding(1);
            this.dateConfirm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dateConfirm.Size = new System.Drawing.Size(144, 26);
            this.dateConfirm.TabIndex = 39;
            // 
            // dateBilling
            // 
            this.dateBilling.BackColor = System.Drawing.Color.LightSlateGray;
            this.dateBilling.Changed = false;
            this.dateBilling.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dateBilling.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateBilling.ErrorColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.dateBilling.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.dateBilling.Location = new System.Drawing.Point(93, 99);
            this.dateBilling.Name = "dateBilling";
            this.dateBilling.Padding = new System.Windows.Forms.Padding(1);
            this.dateBilling.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dateBilling.Size = new System.Drawing.Size(144, 26);
            this.dateBilling.TabIndex = 39;
            // 
            // lblFinalAmount
            // 
            this.lblFinalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFinalAmount.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblFinalAmount.Location = new System.Drawing.Point(243, 160);
            this.lblFinalAmount.Name = "lblFinalAmount";
            this.lblFinalAmount.Size = new System.Drawing.Size(114, 32);
            this.lblFinalAmount.TabIndex = 25;
            this.lblFinalAmount.Text = "مبلغ نهایی";
            this.lblFinalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFinalAmount
            // 
            this.txtFinalAmount.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinalAmount.DisabledReplacePersianChar = false;
            this.txtFinalAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFinalAmount.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtFinalAmount.HelpIndex = null;
            this.txtFinalAmount.Location = new System.Drawing.Point(3, 163);
            this.txtFinalAmount.Multiline = true;
            this.txtFinalAmount.Name = "txtFinalAmount";
            this.txtFinalAmount.ReadOnly = true;
            this.txtFinalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinalAmount.Size = new System.Drawing.Size(234, 26);
            this.txtFinalAmount.TabIndex = 0;
            this.txtFinalAmount.Text = "0";
            this.txtFinalAmount.WaterMark = "";
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblType.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblType.Location = new System.Drawing.Point(810, 64);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(114, 32);
            this.lblType.TabIndex = 25;
            this.lblType.Text = "نوع صورتحساب";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbType
            // 
            this.cmbType.DisplayMember = "Title";
            this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(410, 67);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(394, 26);
            this.cmbType.TabIndex = 41;
            this.cmbType.ValueMember = "ID";
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblStatus.Location = new System.Drawing.Point(243, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(114, 32);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.Text = "وضعیت";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucTrackingCode
            // 
            this.ucTrackingCode.Changed = false;
            this.tlpMain.SetColumnSpan(this.ucTrackingCode, 2);
            this.ucTrackingCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTrackingCode.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ucTrackingCode.Location = new System.Drawing.Point(3, 35);
            this.ucTrackingCode.lstColumnsSize = new int[] { 120 };
            this.ucTrackingCode.Mat_ID = 0L;
            this.ucTrackingCode.Name = "ucTrackingCode";
            this.ucTrackingCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucTrackingCode.Size = new System.Drawing.Size(354, 26);
            this.ucTrackingCode.TabIndex = 40;
            this.ucTrackingCode.txtText = "";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisplayMember = "Title";
            this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Enabled = false;
            this.cmbStatus.Font = new System.Drawing.Font(designFontFamily, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(3, 67);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(234, 26);
            this.cmbStatus.TabIndex = 41;
            this.cmbStatus.ValueMember = "ID";
            // 
            // toolbarMain
            // 
            this.toolbarMain.Changed = false;
            this.toolbarMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbarMain.Font = new System.Drawing.Font(designFontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.toolbarMain.Location = new System.Drawing.Point(0, 597);
            this.toolbarMain.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarMain.Name = "toolbarMain";
            this.toolbarMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarMain.Size = new System.Drawing.Size(927, 34);
            this.toolbarMain.TabIndex = 44;
            // 
            // frmBillingAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 631);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.toolbarMain);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmBillingAdd";
            this.Text = "صورتحساب";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBillingAdd_FormClosing);
            this.Load += new System.EventHandler(this.frmBillingAdd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBillingAdd_KeyDown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.tlpItems.ResumeLayout(false);
            this.tlpItems.PerformLayout();
            this.tabCoefficients.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tlpSummary.ResumeLayout(false);
            this.tlpSummary.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private ALSARIA.UserControls.ucGridJanusProperty gridItems;
        private ALSARIA.UserControls.ucAutoCodeProperty ucAutoCode;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDescription;
        private ALSARIA.Controls.sTextBox txtDescription;
        private ALSARIA.UserControls.ucOrganizationProperty ucOrganization;
        private ALSARIA.UserControls.ucFinance_CycleProperty ucFinanceCycle;
        private ALSARIA.UserControls.ucToolbarProperty toolbarMain;
        private System.Windows.Forms.Label lblConfirmDate;
        private System.Windows.Forms.Label lblTotalItems;
        private ALSARIA.Trade.Control.ucContractProperty ucContract;
        private ALSARIA.UserControls.ucDate dateConfirm;
        private ALSARIA.UserControls.ucDate dateBilling;
        private ALSARIA.UserControls.ucTrackingCode ucTrackingCode;
        private System.Windows.Forms.Label lblFinalAmount;
        private ALSARIA.Controls.sTextBox txtTotalItems;
        private ALSARIA.Controls.sTextBox txtFinalAmount;
        private System.Windows.Forms.Label lblType;
        private ALSARIA.Controls.sComboBox cmbType;
        private ALSARIA.UserControls.ucToolbarProperty toolbarItems;
        private ALSARIA.Controls.sTabPage tabMain;
        private System.Windows.Forms.TabPage tabItems;
        private System.Windows.Forms.TabPage tabCoefficients;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.TableLayoutPanel tlpItems;
        private System.Windows.Forms.Label lblStatus;
        private ALSARIA.Controls.sComboBox cmbStatus;
        private ALSARIA.UserControls.ucToolbarProperty toolbarCoefficients;
        private ALSARIA.UserControls.ucGridJanusProperty gridCoefficients;
        private System.Windows.Forms.TableLayoutPanel tlpSummary;
        private System.Windows.Forms.Label lblAdditions;
        private System.Windows.Forms.Label lblDeductions;
        private System.Windows.Forms.Label lblNetAmount;
        private ALSARIA.Controls.sTextBox txtAdditions;
        private ALSARIA.Controls.sTextBox txtDeductions;
        private ALSARIA.Controls.sTextBox txtNetAmount;
    }
}
