namespace ALSARIA.Trade.Billing.OperationFolder
{
    partial class frmBillingItemAdd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBillingItemAdd));
            this.ucToolbar = new ALSARIA.UserControls.ucToolbarProperty();
            this.iucTafsili = new ALSARIA.UserControls.ucTafsiliProperty();
            this.txtDescription = new ALSARIA.Controls.sTextBox();
            this.lblTedad = new System.Windows.Forms.Label();
            this.x_txt_Tedad = new ALSARIA.Controls.sTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpRowType = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.iucKala = new ALSARIA.UserControls.ucKalaProperty();
            this.rdbTafsili = new ALSARIA.Controls.sRadioButton();
            this.rdbKala = new ALSARIA.Controls.sRadioButton();
            this.txtOther = new ALSARIA.Controls.sTextBox();
            this.rdbOther = new ALSARIA.Controls.sRadioButton();
            this.lblMablagh = new System.Windows.Forms.Label();
            this.x_txt_Mablagh = new ALSARIA.Controls.sTextBox();
            this.lblMablaghTaeed = new System.Windows.Forms.Label();
            this.lblTedadTaeed = new System.Windows.Forms.Label();
            this.x_txt_TedadTaeed = new ALSARIA.Controls.sTextBox();
            this.x_txt_MablaghTaeed = new ALSARIA.Controls.sTextBox();
            this.x_txt_Mablagh_Sum = new ALSARIA.Controls.sTextBox();
            this.x_txt_MablaghTaeed_Sum = new ALSARIA.Controls.sTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpRowType.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucToolbar
            // 
            this.ucToolbar.Changed = false;
            this.ucToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucToolbar.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ucToolbar.Location = new System.Drawing.Point(0, 266);
            this.ucToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.ucToolbar.Name = "ucToolbar";
            this.ucToolbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucToolbar.Size = new System.Drawing.Size(663, 30);
            this.ucToolbar.TabIndex = 1;
            // 
            // iucTafsili
            // 
            this.iucTafsili.AI_ID_Moin = 0;
            this.iucTafsili.btnText = "";
            this.iucTafsili.Changed = false;
            this.iucTafsili.ChangedTafsili = false;
            this.iucTafsili.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iucTafsili.FC_ID = 0;
            this.iucTafsili.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.iucTafsili.LabelText = "";
            this.iucTafsili.lblText = "";
            this.iucTafsili.Location = new System.Drawing.Point(4, 35);
            this.iucTafsili.lstColumnsSize = new int[] {
        100,
        100,
        50};
            this.iucTafsili.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.iucTafsili.MyBankAccount = null;
            this.iucTafsili.MyCompany = null;
            this.iucTafsili.MyCost = null;
            this.iucTafsili.MyPeople = null;
            this.iucTafsili.MySandoogh = null;
            this.iucTafsili.MyService = null;
            this.iucTafsili.MyTafsili = null;
            this.iucTafsili.Name = "iucTafsili";
            this.iucTafsili.NoeHesabPeriod = ALSARIA.Enums.NoeHesab.All;
            this.iucTafsili.NoeHesabTafsili = ALSARIA.Enums.NoeHesab.All;
            this.iucTafsili.NoeHesabTafsiliList = ((System.Collections.Generic.List<ALSARIA.Enums.NoeHesab>)(resources.GetObject("iucTafsili.NoeHesabTafsiliList")));
            this.iucTafsili.Pro_ID_VahedMali = 0;
            this.iucTafsili.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.iucTafsili.ShowRemind = false;
            this.iucTafsili.Size = new System.Drawing.Size(533, 26);
            this.iucTafsili.TabIndex = 2;
            this.iucTafsili.ToDate = 0;
            this.iucTafsili.txtText = "";
            this.iucTafsili.txtWaterMarkText = "";
            this.iucTafsili.TafsiliChanged += new ALSARIA.UserControls.ucTafsiliProperty.delTafsiliChanged(this.iucTafsili_TafsiliChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 4);
            this.txtDescription.DisabledReplacePersianChar = false;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtDescription.HelpIndex = null;
            this.txtDescription.Location = new System.Drawing.Point(3, 202);
            this.txtDescription.MaxLength = 3000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(527, 61);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.Tag = "";
            this.txtDescription.ValidationCheck = ALSARIA.Controls.ValidationStates.Text;
            this.txtDescription.WaterMark = "";
            // 
            // lblTedad
            // 
            this.lblTedad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTedad.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTedad.Location = new System.Drawing.Point(536, 135);
            this.lblTedad.Name = "lblTedad";
            this.lblTedad.Size = new System.Drawing.Size(124, 32);
            this.lblTedad.TabIndex = 2;
            this.lblTedad.Tag = "";
            this.lblTedad.Text = "";
            this.lblTedad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // x_txt_Tedad
            // 
            this.x_txt_Tedad.DisabledReplacePersianChar = false;
            this.x_txt_Tedad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_Tedad.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_Tedad.HelpIndex = null;
            this.x_txt_Tedad.Location = new System.Drawing.Point(436, 138);
            this.x_txt_Tedad.MaxLength = 100;
            this.x_txt_Tedad.Multiline = true;
            this.x_txt_Tedad.Name = "x_txt_Tedad";
            this.x_txt_Tedad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_Tedad.Size = new System.Drawing.Size(94, 26);
            this.x_txt_Tedad.TabIndex = 2;
            this.x_txt_Tedad.Tag = "";
            this.x_txt_Tedad.Text = "";
            this.x_txt_Tedad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_Tedad.ValidationCheck = ALSARIA.Controls.ValidationStates.Number;
            this.x_txt_Tedad.WaterMark = "";
            this.x_txt_Tedad.TextChanged += new System.EventHandler(this.x_txt_Tedad_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDescription.Location = new System.Drawing.Point(536, 199);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(124, 67);
            this.lblDescription.TabIndex = 31;
            this.lblDescription.Tag = "";
            this.lblDescription.Text = "";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblTedad, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpRowType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMablagh, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_Tedad, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_Mablagh, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMablaghTaeed, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTedadTaeed, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_TedadTaeed, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_MablaghTaeed, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_Mablagh_Sum, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.x_txt_MablaghTaeed_Sum, 4, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 266);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grpRowType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grpRowType, 5);
            this.grpRowType.Controls.Add(this.tableLayoutPanel2);
            this.grpRowType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRowType.Location = new System.Drawing.Point(3, 3);
            this.grpRowType.Name = "grpRowType";
            this.grpRowType.Size = new System.Drawing.Size(657, 129);
            this.grpRowType.TabIndex = 1;
            this.grpRowType.TabStop = false;
            this.grpRowType.Text = "";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.iucTafsili, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.iucKala, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.rdbTafsili, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.rdbKala, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtOther, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdbOther, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(651, 107);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // iucKala
            // 
            this.iucKala.btnText = "";
            this.iucKala.Changed = false;
            this.iucKala.ChangedKala = false;
            this.iucKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iucKala.Enabled = false;
            this.iucKala.FC_ID = 0;
            this.iucKala.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.iucKala.lblText = "";
            this.iucKala.Location = new System.Drawing.Point(4, 67);
            this.iucKala.lstColumnsSize = new int[] {
        100,
        100,
        50};
            this.iucKala.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.iucKala.MyKala = null;
            this.iucKala.Name = "iucKala";
            this.iucKala.Pro_ID_Anbar = 0;
            this.iucKala.Pro_ID_Color = 0;
            this.iucKala.Pro_ID_Size = 0;
            this.iucKala.Restoration_ID = 0;
            this.iucKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.iucKala.ShowRemind = false;
            this.iucKala.Size = new System.Drawing.Size(533, 26);
            this.iucKala.TabIndex = 4;
            this.iucKala.ToDate = 0;
            this.iucKala.txtText = "";
            this.iucKala.txtWaterMarkText = "";
            // 
            // rdbTafsili
            // 
            this.rdbTafsili.AutoSize = true;
            this.rdbTafsili.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbTafsili.Location = new System.Drawing.Point(544, 35);
            this.rdbTafsili.Name = "rdbTafsili";
            this.rdbTafsili.Size = new System.Drawing.Size(104, 26);
            this.rdbTafsili.TabIndex = 1;
            this.rdbTafsili.Text = "";
            this.rdbTafsili.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbTafsili.UseVisualStyleBackColor = true;
            this.rdbTafsili.CheckedChanged += new System.EventHandler(this.rdbTafsili_CheckedChanged);
            // 
            // rdbKala
            // 
            this.rdbKala.AutoSize = true;
            this.rdbKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbKala.Location = new System.Drawing.Point(544, 67);
            this.rdbKala.Name = "rdbKala";
            this.rdbKala.Size = new System.Drawing.Size(104, 26);
            this.rdbKala.TabIndex = 3;
            this.rdbKala.Text = "";
            this.rdbKala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbKala.UseVisualStyleBackColor = true;
            this.rdbKala.CheckedChanged += new System.EventHandler(this.rdbKala_CheckedChanged);
            // 
            // txtOther
            // 
            this.txtOther.DisabledReplacePersianChar = false;
            this.txtOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOther.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtOther.HelpIndex = null;
            this.txtOther.Location = new System.Drawing.Point(3, 3);
            this.txtOther.MaxLength = 300;
            this.txtOther.Multiline = true;
            this.txtOther.Name = "txtOther";
            this.txtOther.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtOther.Size = new System.Drawing.Size(535, 26);
            this.txtOther.TabIndex = 0;
            this.txtOther.Tag = "";
            this.txtOther.WaterMark = "";
            // 
            // rdbOther
            // 
            this.rdbOther.AutoSize = true;
            this.rdbOther.Checked = true;
            this.rdbOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbOther.Location = new System.Drawing.Point(544, 3);
            this.rdbOther.Name = "rdbOther";
            this.rdbOther.Size = new System.Drawing.Size(104, 26);
            this.rdbOther.TabIndex = 1;
            this.rdbOther.TabStop = true;
            this.rdbOther.Text = "";
            this.rdbOther.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbOther.UseVisualStyleBackColor = true;
            this.rdbOther.CheckedChanged += new System.EventHandler(this.rdbTafsili_CheckedChanged);
            // 
            // lblMablagh
            // 
            this.lblMablagh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMablagh.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMablagh.Location = new System.Drawing.Point(306, 135);
            this.lblMablagh.Name = "lblMablagh";
            this.lblMablagh.Size = new System.Drawing.Size(124, 32);
            this.lblMablagh.TabIndex = 34;
            this.lblMablagh.Tag = "";
            this.lblMablagh.Text = "";
            this.lblMablagh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // x_txt_Mablagh
            // 
            this.x_txt_Mablagh.DisabledReplacePersianChar = false;
            this.x_txt_Mablagh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_Mablagh.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_Mablagh.HelpIndex = null;
            this.x_txt_Mablagh.Location = new System.Drawing.Point(156, 138);
            this.x_txt_Mablagh.MaxLength = 100;
            this.x_txt_Mablagh.Multiline = true;
            this.x_txt_Mablagh.Name = "x_txt_Mablagh";
            this.x_txt_Mablagh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_Mablagh.Size = new System.Drawing.Size(144, 26);
            this.x_txt_Mablagh.TabIndex = 3;
            this.x_txt_Mablagh.Tag = "";
            this.x_txt_Mablagh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_Mablagh.ValidationCheck = ALSARIA.Controls.ValidationStates.Money;
            this.x_txt_Mablagh.WaterMark = "";
            this.x_txt_Mablagh.TextChanged += new System.EventHandler(this.x_txt_Tedad_TextChanged);
            // 
            // lblMablaghTaeed
            // 
            this.lblMablaghTaeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMablaghTaeed.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMablaghTaeed.Location = new System.Drawing.Point(306, 167);
            this.lblMablaghTaeed.Name = "lblMablaghTaeed";
            this.lblMablaghTaeed.Size = new System.Drawing.Size(124, 32);
            this.lblMablaghTaeed.TabIndex = 34;
            this.lblMablaghTaeed.Tag = "";
            this.lblMablaghTaeed.Text = "";
            this.lblMablaghTaeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTedadTaeed
            // 
            this.lblTedadTaeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTedadTaeed.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblTedadTaeed.Location = new System.Drawing.Point(536, 167);
            this.lblTedadTaeed.Name = "lblTedadTaeed";
            this.lblTedadTaeed.Size = new System.Drawing.Size(124, 32);
            this.lblTedadTaeed.TabIndex = 34;
            this.lblTedadTaeed.Tag = "";
            this.lblTedadTaeed.Text = "";
            this.lblTedadTaeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // x_txt_TedadTaeed
            // 
            this.x_txt_TedadTaeed.DisabledReplacePersianChar = false;
            this.x_txt_TedadTaeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_TedadTaeed.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_TedadTaeed.HelpIndex = null;
            this.x_txt_TedadTaeed.Location = new System.Drawing.Point(436, 170);
            this.x_txt_TedadTaeed.MaxLength = 100;
            this.x_txt_TedadTaeed.Multiline = true;
            this.x_txt_TedadTaeed.Name = "x_txt_TedadTaeed";
            this.x_txt_TedadTaeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_TedadTaeed.Size = new System.Drawing.Size(94, 26);
            this.x_txt_TedadTaeed.TabIndex = 2;
            this.x_txt_TedadTaeed.Tag = "";
            this.x_txt_TedadTaeed.Text = "";
            this.x_txt_TedadTaeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_TedadTaeed.ValidationCheck = ALSARIA.Controls.ValidationStates.Number;
            this.x_txt_TedadTaeed.WaterMark = "";
            this.x_txt_TedadTaeed.TextChanged += new System.EventHandler(this.x_txt_Tedad_TextChanged);
            // 
            // x_txt_MablaghTaeed
            // 
            this.x_txt_MablaghTaeed.DisabledReplacePersianChar = false;
            this.x_txt_MablaghTaeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_MablaghTaeed.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_MablaghTaeed.HelpIndex = null;
            this.x_txt_MablaghTaeed.Location = new System.Drawing.Point(156, 170);
            this.x_txt_MablaghTaeed.MaxLength = 100;
            this.x_txt_MablaghTaeed.Multiline = true;
            this.x_txt_MablaghTaeed.Name = "x_txt_MablaghTaeed";
            this.x_txt_MablaghTaeed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_MablaghTaeed.Size = new System.Drawing.Size(144, 26);
            this.x_txt_MablaghTaeed.TabIndex = 3;
            this.x_txt_MablaghTaeed.Tag = "";
            this.x_txt_MablaghTaeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_MablaghTaeed.ValidationCheck = ALSARIA.Controls.ValidationStates.Money;
            this.x_txt_MablaghTaeed.WaterMark = "";
            this.x_txt_MablaghTaeed.TextChanged += new System.EventHandler(this.x_txt_Tedad_TextChanged);
            // 
            // x_txt_Mablagh_Sum
            // 
            this.x_txt_Mablagh_Sum.DisabledReplacePersianChar = false;
            this.x_txt_Mablagh_Sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_Mablagh_Sum.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_Mablagh_Sum.HelpIndex = null;
            this.x_txt_Mablagh_Sum.Location = new System.Drawing.Point(3, 138);
            this.x_txt_Mablagh_Sum.MaxLength = 100;
            this.x_txt_Mablagh_Sum.Multiline = true;
            this.x_txt_Mablagh_Sum.Name = "x_txt_Mablagh_Sum";
            this.x_txt_Mablagh_Sum.ReadOnly = true;
            this.x_txt_Mablagh_Sum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_Mablagh_Sum.Size = new System.Drawing.Size(147, 26);
            this.x_txt_Mablagh_Sum.TabIndex = 3;
            this.x_txt_Mablagh_Sum.Tag = "";
            this.x_txt_Mablagh_Sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_Mablagh_Sum.ValidationCheck = ALSARIA.Controls.ValidationStates.Money;
            this.x_txt_Mablagh_Sum.WaterMark = "";
            // 
            // x_txt_MablaghTaeed_Sum
            // 
            this.x_txt_MablaghTaeed_Sum.DisabledReplacePersianChar = false;
            this.x_txt_MablaghTaeed_Sum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.x_txt_MablaghTaeed_Sum.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.x_txt_MablaghTaeed_Sum.HelpIndex = null;
            this.x_txt_MablaghTaeed_Sum.Location = new System.Drawing.Point(3, 170);
            this.x_txt_MablaghTaeed_Sum.MaxLength = 100;
            this.x_txt_MablaghTaeed_Sum.Multiline = true;
            this.x_txt_MablaghTaeed_Sum.Name = "x_txt_MablaghTaeed_Sum";
            this.x_txt_MablaghTaeed_Sum.ReadOnly = true;
            this.x_txt_MablaghTaeed_Sum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.x_txt_MablaghTaeed_Sum.Size = new System.Drawing.Size(147, 26);
            this.x_txt_MablaghTaeed_Sum.TabIndex = 3;
            this.x_txt_MablaghTaeed_Sum.Tag = "";
            this.x_txt_MablaghTaeed_Sum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.x_txt_MablaghTaeed_Sum.ValidationCheck = ALSARIA.Controls.ValidationStates.Money;
            this.x_txt_MablaghTaeed_Sum.WaterMark = "";
            // 
            // frmBillingItemAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 296);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ucToolbar);
            this.Name = "frmBillingItemAdd";
            this.Text = "";
            this.Load += new System.EventHandler(this.frm_BillingItemAdd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_BillingItemAdd_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpRowType.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ALSARIA.UserControls.ucToolbarProperty ucToolbar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblDescription;
        private ALSARIA.Controls.sTextBox x_txt_Tedad;
        private System.Windows.Forms.Label lblTedad;
        private ALSARIA.Controls.sTextBox txtDescription;
        private ALSARIA.UserControls.ucTafsiliProperty iucTafsili;
        private ALSARIA.UserControls.ucKalaProperty iucKala;
        private System.Windows.Forms.GroupBox grpRowType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ALSARIA.Controls.sRadioButton rdbTafsili;
        private ALSARIA.Controls.sRadioButton rdbKala;
        private System.Windows.Forms.Label lblMablagh;
        private ALSARIA.Controls.sTextBox x_txt_Mablagh;
        private ALSARIA.Controls.sTextBox txtOther;
        private ALSARIA.Controls.sRadioButton rdbOther;
        private System.Windows.Forms.Label lblMablaghTaeed;
        private System.Windows.Forms.Label lblTedadTaeed;
        private ALSARIA.Controls.sTextBox x_txt_TedadTaeed;
        private ALSARIA.Controls.sTextBox x_txt_MablaghTaeed;
        private ALSARIA.Controls.sTextBox x_txt_Mablagh_Sum;
        private ALSARIA.Controls.sTextBox x_txt_MablaghTaeed_Sum;
    }
}
