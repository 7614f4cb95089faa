/*
 * Modal dialog that loads one BargehDetail into its controls when MyObject is set and writes the
 * controls back into it on Save. The caller fixes the mode through the constructor, assigns
 * MyObject when editing, shows the dialog and reads MyObject once DialogResult is OK. The two
 * radio buttons decide both which of the item picker or the title box is enabled and which fields
 * Save stores. Save runs CheckFormFields first. The read-only sum box is recomputed whenever the
 * quantity or the price text changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.UserControls;
using ALSARIA.Utility;

namespace ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder
{
    /// <summary>
    /// One line of a cost bill: a goods row (Dom_ID_Noe 666) or a free row with a title, its
    /// quantity, price, service account and description. The caller reads MyObject after OK.
    /// </summary>
    public class frmCostBillItemAdd : frmBaseNew
    {
        #region Fields

        /// <summary>
        /// In edit mode Save writes into this same instance, so a reference the caller keeps sees
        /// the new values without reading MyObject again.
        /// </summary>
        BargehDetail _MyObject;

        private TableLayoutPanel tlpMain;
        private sRadioButton rdbKala;
        private sRadioButton rdbOther;
        private ucKalaProperty iucKala;
        private sTextBox txtTitle;
        private Label lblTedad;
        private sTextBox txtTedad;
        private Label lblMablagh;
        private sTextBox txtMablagh;
        private Label lblSum;
        private sTextBox txtSum;
        private ucTafsiliProperty iucKhadamat;
        private Label lblSharh;
        private sTextBox txtSharheRadif;
        private ucToolbarProperty ucToolbar;

        #endregion

        #region Constructor

        public frmCostBillItemAdd(bool forEdit)
        {
            InitializeComponent();
            // Save and Cancel are given F2 and Escape; frmBase.ProcessCmdKey offers every key to
            // this toolbar before the focused control gets it.
            ucToolbar.Init(new List<ToolbarButton>
            {
                new ToolbarButton { Type = ButtonType.Save, Click = delegate { btnSave_Click(); }, Shortcut = "F2" },
                new ToolbarButton { Type = ButtonType.Cancel, Click = delegate { btnCancel_Click(); }, Shortcut = "Escape" },
            });
            // The setter also writes the window title, so the mode must be set after
            // InitializeComponent has created the form.
            ForEdit = forEdit;
            // The designer checks rdbKala before it subscribes CheckedChanged, so the handler
            // never ran; this call applies the starting enabled state.
            SetRowTypeControls();
        }

        #endregion

        #region Properties

        public override bool ForEdit
        {
            get { return base.ForEdit; }
            set
            {
                base.ForEdit = value;
                this.Text = value ? "ویرایش ردیف قبض بررسی" : "درج ردیف قبض بررسی";
            }
        }

        public BargehDetail MyObject
        {
            get { return _MyObject; }
            set
            {
                _MyObject = value;
                // Assigning null only clears the field and leaves the controls showing whatever
                // they held.
                if (value == null)
                    return;
                // The value 666 selects the goods radio and any other value selects the free row;
                // when the choice changes, rdbKala's CheckedChanged re-runs SetRowTypeControls.
                if (value.Dom_ID_Noe == 666)
                    rdbKala.Checked = true;
                else
                    rdbOther.Checked = true;
                // A null Kal_ID is passed as 0, which is what free rows carry.
                iucKala.SetKala(value.Kal_ID ?? 0);
                // Goods rows show an empty title box, because Save refills their Title from the
                // item's Name.
                txtTitle.Text = value.Dom_ID_Noe == 666 ? "" : value.Title;
                txtTedad.Text = Types.ToString(value.Tedad, true);
                txtMablagh.Text = Types.ToString(value.Mablagh, true);
                iucKhadamat.SetTafsili(value.Taf_ID_Khadamat);
                txtSharheRadif.Text = value.SharheRadif;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks in order: the goods item or the title, then the quantity, then the price.
        /// </summary>
        public override bool CheckFormFields()
        {
            // Only the field that belongs to the selected row kind is required, so a free row
            // passes with no item chosen and a goods row passes with no title.
            if (rdbKala.Checked && iucKala.MyKala == null)
            {
                OkErrorMessage.ShowMessage("لطفاً کالای مورد نظر را وارد نمایید");
                iucKala.Focus();
                return false;
            }
            if (rdbOther.Checked && txtTitle.Text.Trim().Length == 0)
            {
                OkErrorMessage.ShowMessage("لطفاً شرح ردیف را وارد نمایید");
                txtTitle.Focus();
                return false;
            }
            // Zero and negative values both fail. RaiseError tints the box pink until the user
            // next edits its text.
            if (txtTedad.DecimalValue <= 0)
            {
                txtTedad.Focus();
                txtTedad.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً تعداد مورد نظر را وارد نمایید");
                return false;
            }
            if (txtMablagh.DecimalValue <= 0)
            {
                txtMablagh.Focus();
                txtMablagh.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً مبلغ مورد نظر را وارد نمایید");
                return false;
            }
            return true;
        }

        void SetRowTypeControls()
        {
            iucKala.Enabled = rdbKala.Checked;
            txtTitle.Enabled = !rdbKala.Checked;
        }

        #endregion

        #region Events

        /// <summary>
        /// In edit mode the line given in MyObject is updated in place; otherwise a new line is made.
        /// </summary>
        void btnSave_Click()
        {
            if (!CheckFormFields())
                return;
            // When inserting, an object the caller may have assigned is replaced rather than
            // changed. In edit mode, a fresh object is made only if nothing was loaded.
            if (!ForEdit || _MyObject == null)
                _MyObject = new BargehDetail();
            if (rdbKala.Checked)
            {
                // Goods rows store the item's ID and a copy of its Name. Free rows set Dom_ID_Noe
                // to 0 and clear Kal_ID, so no stale item link survives a switch of kind.
                _MyObject.Dom_ID_Noe = 666;
                _MyObject.Kal_ID = iucKala.MyKala.ID;
                _MyObject.Title = iucKala.MyKala.Name;
            }
            else
            {
                _MyObject.Dom_ID_Noe = 0;
                _MyObject.Kal_ID = null;
                _MyObject.Title = txtTitle.Text.Trim();
            }
            _MyObject.Tedad = txtTedad.DecimalValue;
            _MyObject.Mablagh = txtMablagh.DecimalValue;
            // With no service account picked, Taf_ID_Khadamat is stored as null.
            _MyObject.Taf_ID_Khadamat = iucKhadamat.MyTafsili?.ID;
            _MyObject.SharheRadif = txtSharheRadif.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        void btnCancel_Click()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void frmCostBillItemAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, the form sees these keys too and forwards them to the toolbar
            // buttons through PerformClick.
            if (e.KeyCode == Keys.F2) ucToolbar.Button(ButtonType.Save).PerformClick();
            if (e.KeyCode == Keys.Escape) ucToolbar.Button(ButtonType.Cancel).PerformClick();
        }

        void rdbKala_CheckedChanged(object sender, EventArgs e)
        {
            SetRowTypeControls();
        }

        void txtTedad_TextChanged(object sender, EventArgs e)
        {
            // This handler serves the TextChanged events of both the quantity box and the price
            // box. Example: 2.5 and 1,000 give 2500, shown as 2,500. The #,0.# format keeps at
            // most one decimal place.
            txtSum.Text = (txtTedad.DecimalValue * txtMablagh.DecimalValue).ToString("#,0.#");
        }

        #endregion

        /// <summary>
        /// Lays out seven fixed 32-pixel rows plus a last row that takes the remaining height. The
        /// service-account picker spans both columns in row 5, and the quantity and price boxes
        /// share the one TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.rdbKala = new ALSARIA.Controls.sRadioButton();
            this.rdbOther = new ALSARIA.Controls.sRadioButton();
            this.iucKala = new ALSARIA.UserControls.ucKalaProperty();
            this.txtTitle = new ALSARIA.Controls.sTextBox();
            this.lblTedad = new System.Windows.Forms.Label();
            this.txtTedad = new ALSARIA.Controls.sTextBox();
            this.lblMablagh = new System.Windows.Forms.Label();
            this.txtMablagh = new ALSARIA.Controls.sTextBox();
            this.lblSum = new System.Windows.Forms.Label();
            this.txtSum = new ALSARIA.Controls.sTextBox();
            this.iucKhadamat = new ALSARIA.UserControls.ucTafsiliProperty();
            this.lblSharh = new System.Windows.Forms.Label();
            this.txtSharheRadif = new ALSARIA.Controls.sTextBox();
            this.ucToolbar = new ALSARIA.UserControls.ucToolbarProperty();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.rdbKala, 0, 0);
            this.tlpMain.Controls.Add(this.iucKala, 1, 0);
            this.tlpMain.Controls.Add(this.rdbOther, 0, 1);
            this.tlpMain.Controls.Add(this.txtTitle, 1, 1);
            this.tlpMain.Controls.Add(this.lblTedad, 0, 2);
            this.tlpMain.Controls.Add(this.txtTedad, 1, 2);
            this.tlpMain.Controls.Add(this.lblMablagh, 0, 3);
            this.tlpMain.Controls.Add(this.txtMablagh, 1, 3);
            this.tlpMain.Controls.Add(this.lblSum, 0, 4);
            this.tlpMain.Controls.Add(this.txtSum, 1, 4);
            this.tlpMain.Controls.Add(this.iucKhadamat, 0, 5);
            this.tlpMain.Controls.Add(this.lblSharh, 0, 6);
            this.tlpMain.Controls.Add(this.txtSharheRadif, 1, 6);
            this.tlpMain.SetColumnSpan(this.iucKhadamat, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 8;
            for (int i = 0; i < 7; i++)
                this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // rdbKala
            // 
            this.rdbKala.Checked = true;
            this.rdbKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbKala.Name = "rdbKala";
            this.rdbKala.TabStop = true;
            this.rdbKala.Text = "کالا";
            this.rdbKala.CheckedChanged += new System.EventHandler(this.rdbKala_CheckedChanged);
            // 
            // rdbOther
            // 
            this.rdbOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdbOther.Name = "rdbOther";
            this.rdbOther.Text = "سایر";
            // 
            // iucKala
            // 
            this.iucKala.btnText = "F4";
            this.iucKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iucKala.Name = "iucKala";
            // 
            // txtTitle
            // 
            this.txtTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.WaterMark = "عنوان ردیف";
            // 
            // lblTedad, lblMablagh, lblSum, lblSharh
            // 
            this.lblTedad.Dock = this.lblMablagh.Dock = this.lblSum.Dock = this.lblSharh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTedad.TextAlign = this.lblMablagh.TextAlign = this.lblSum.TextAlign = this.lblSharh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTedad.Text = "تعداد :";
            this.lblMablagh.Text = "قیمت :";
            this.lblSum.Text = "مبلغ :";
            this.lblSharh.Text = "شرح ردیف :";
            // 
            // txtTedad
            // 
            this.txtTedad.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTedad.Name = "txtTedad";
            this.txtTedad.Width = 120;
            this.txtTedad.ValidationCheck = ALSARIA.Controls.ValidationStates.Decimal;
            this.txtTedad.TextChanged += new System.EventHandler(this.txtTedad_TextChanged);
            // 
            // txtMablagh
            // 
            this.txtMablagh.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMablagh.Name = "txtMablagh";
            this.txtMablagh.Width = 180;
            this.txtMablagh.ValidationCheck = ALSARIA.Controls.ValidationStates.Money;
            this.txtMablagh.TextChanged += new System.EventHandler(this.txtTedad_TextChanged);
            // 
            // txtSum
            // 
            this.txtSum.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSum.Name = "txtSum";
            this.txtSum.ReadOnly = true;
            this.txtSum.Width = 180;
            // 
            // iucKhadamat
            // 
            this.iucKhadamat.btnText = "F4";
            this.iucKhadamat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iucKhadamat.LabelText = "حساب خدمت :";
            this.iucKhadamat.Name = "iucKhadamat";
            // 
            // txtSharheRadif
            // 
            this.txtSharheRadif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSharheRadif.Name = "txtSharheRadif";
            // 
            // ucToolbar
            // 
            this.ucToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucToolbar.Name = "ucToolbar";
            this.ucToolbar.Size = new System.Drawing.Size(520, 34);
            // 
            // frmCostBillItemAdd
            // 
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ucToolbar);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "frmCostBillItemAdd";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCostBillItemAdd_KeyDown);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
