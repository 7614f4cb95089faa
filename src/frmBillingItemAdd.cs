/*
 * Dialog that edits one billing line: a party account, a goods item or free text, plus quantity,
 * price, confirmed quantity and confirmed price. Assigning MyObject pushes an item into the
 * controls, and Save validates with CheckFormFields, writes the controls back into MyObject and
 * closes with OK. The three radio buttons drive SetRowTypeControls so only the matching input is
 * enabled. The four number boxes share one TextChanged handler that keeps two read-only totals
 * current. When adding, picking a party preloads its stored price.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using ALSARIA.Properties_BLL;

namespace ALSARIA.Trade.Billing.OperationFolder
{
    public partial class frmBillingItemAdd : ALSARIA.Controls.frmBaseNew
    {
        #region Fields

        /// <summary>
        /// Save and Cancel buttons handed to the toolbar; F2 and Escape go through these same
        /// buttons.
        /// </summary>
        List<ToolbarButton> Buttons;
        /// <summary>
        /// Backing store for MyObject. In edit mode Save writes into this same instance, so it must
        /// be set before Save is pressed.
        /// </summary>
        BillingItem _MyObject;

        #endregion

        #region Constructor

        public frmBillingItemAdd(bool forEdit)
        {
            InitializeComponent();

            // Assigned through the property so the window title follows the mode from the start.
            ForEdit = forEdit;

            Buttons = new List<ToolbarButton>();
            Buttons.Add(new ToolbarButton
                {
                    Type = ButtonType.Save,
                    Click = delegate
                    {
                        ucToolbar_Clicked_btnSave();
                    }
                });
            Buttons.Add(new ToolbarButton
                {
                    Type = ButtonType.Cancel,
                    Click = delegate { ucToolbar_Clicked_btnCancel(); }
                });
            ucToolbar.Init(Buttons);
        }

        #endregion

        #region Properties

        public override bool ForEdit
        {
            get
            {
                return base.ForEdit;
            }
            set
            {
                base.ForEdit = value;
                // Title switches between the edit and insert captions whenever the mode changes.
                this.Text = value ? 
                    "ویرایش قلم فاکتور" : 
                    "درج قلم فاکتور";
            }
        }

        public BillingItem MyObject
        {
            get { return _MyObject; }
            set
            {
                _MyObject = value;

                // Filling these text boxes raises their TextChanged, so the two sum boxes are
                // recomputed as the item loads.
                if (value != null)
                {
                    x_txt_Tedad.Text = value.Quantity.ToString();
                    x_txt_Mablagh.Text = Types.ToString(value.Price, true);
                    x_txt_TedadTaeed.Text = value.QuantityConfirm.ToString();
                    x_txt_MablaghTaeed.Text = Types.ToString(value.PriceConfirm, true);

                    iucTafsili.SetTafsili(value.Taf_ID);
                    // A missing goods ID is passed as 0.
                    iucKala.SetKala(value.Kal_ID ?? 0);

                    txtDescription.Text = value.Description;
                    txtOther.Text = value.Title;
                    // Only the party and goods row types are recognised here. Any other type,
                    // including free text, falls back to the free-text option.
                    if (value.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypePrsonnel) //Taf_ID
                        rdbTafsili.Checked = true;
                    else if (value.Dom_ID_RowType == (int)Enums.Enums.BillingItemRowTypeItem) //Kal_ID
                        rdbKala.Checked = true;
                    else rdbOther.Checked = true;
                }
                else
                {
                    // Null clears every input and returns to the free-text row type.
                    x_txt_Tedad.Text = string.Empty;
                    x_txt_Mablagh.Text = string.Empty;
                    x_txt_TedadTaeed.Text = string.Empty;
                    x_txt_MablaghTaeed.Text = string.Empty;
                    iucTafsili.MyTafsili = null;
                    iucKala.MyKala = null;
                    txtDescription.Text = string.Empty;
                    txtOther.Text = string.Empty;
                    rdbOther.Checked = true;
                }

            }
        }

        #endregion

        #region Methods

        public override void CheckMahdoodiat()
        {
            //no content
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and focuses the
        /// offending control. The row-type input is checked first, then the four numbers. Only a
        /// value that converts to exactly zero is rejected.
        /// </summary>
        public override bool CheckFormFields()
        {
            if (rdbOther.Checked && txtOther.Text.Trim().Length == 0)
            {
                OkErrorMessage.ShowMessage("لطفاً شرح ردیف فاکتور را وارد نمایید");
                txtOther.Focus();
                return false;
            }
            else if (rdbTafsili.Checked && iucTafsili.MyTafsili == null)
            {
                OkErrorMessage.ShowMessage("لطفاً شخص مورد نظر را وارد نمایید");
                iucTafsili.Focus();
                return false;
            }
            else if (rdbKala.Checked && iucKala.MyKala == null)
            {
                OkErrorMessage.ShowMessage("لطفاً کالای مورد نظر را وارد نمایید");
                iucKala.Focus();
                return false;
            }
            else if (Types.ToDouble(x_txt_Tedad.Text) == 0)
            {
                x_txt_Tedad.Focus();
                x_txt_Tedad.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً تعداد مورد نظر را وارد نمایید");
                return false;
            }
            else if (Types.ToDecimal(x_txt_Mablagh.Text) == decimal.Zero)
            {
                x_txt_Mablagh.Focus();
                x_txt_Mablagh.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً مبلغ مورد نظر را وارد نمایید");
                return false;
            }
            else if (Types.ToDouble(x_txt_TedadTaeed.Text) == 0)
            {
                x_txt_TedadTaeed.Focus();
                x_txt_TedadTaeed.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً تعداد تایید مورد نظر را وارد نمایید");
                return false;
            }
            else if (Types.ToDecimal(x_txt_MablaghTaeed.Text) == decimal.Zero)
            {
                x_txt_MablaghTaeed.Focus();
                x_txt_MablaghTaeed.RaiseError();
                OkErrorMessage.ShowMessage("لطفاً مبلغ تایید مورد نظر را وارد نمایید");
                return false;
            }
            return true;

        }

        #endregion

        #region Events

        #region ucToolbar_Clicked

        /// <summary>
        /// Fields are read only after validation, so the selected party or goods item is known to
        /// be non-null here.
        /// </summary>
        void ucToolbar_Clicked_btnSave()
        {
            if (!CheckFormFields()) return;
            // Add mode starts from a fresh item, leaving any previously assigned MyObject
            // untouched; edit mode changes the assigned item in place.
            if (!ForEdit)
                _MyObject = new BillingItem();

            // Exactly one reference is kept per row type. The other ID is nulled so that switching
            // types during an edit leaves no stale link.
            if (rdbTafsili.Checked)
            {
                _MyObject.Dom_ID_RowType = (int)Enums.Enums.BillingItemRowTypePrsonnel;
                _MyObject.Taf_ID = iucTafsili.MyTafsili.ID;
                // Title is copied from the chosen party, or from the goods name below, so the line
                // shows that name and not the free text.
                _MyObject.Title = iucTafsili.MyTafsili.Title;
                _MyObject.Kal_ID = null;                
            }
            else if (rdbKala.Checked)
            {
                _MyObject.Dom_ID_RowType = (int)Enums.Enums.BillingItemRowTypeItem;
                _MyObject.Kal_ID = iucKala.MyKala.ID;
                _MyObject.Title = iucKala.MyKala.Name;
                _MyObject.Taf_ID = null;
            }
            else if (rdbOther.Checked)
            {
                // Free-text rows are stored with the cost row type, which the MyObject setter maps
                // back to the free-text option.
                _MyObject.Dom_ID_RowType = (int)Enums.Enums.BillingItemRowTypeCost;
                _MyObject.Title = txtOther.Text.Trim();
                _MyObject.Kal_ID = null;
                _MyObject.Taf_ID = null;
            }

            _MyObject.Quantity = Types.ToDouble(x_txt_Tedad.Text);
            _MyObject.Price = Types.ToDecimal(x_txt_Mablagh.Text);
            _MyObject.QuantityConfirm = Types.ToDouble(x_txt_TedadTaeed.Text);
            _MyObject.PriceConfirm = Types.ToDecimal(x_txt_MablaghTaeed.Text);

            _MyObject.Description = txtDescription.Text.Trim();
            // Setting OK closes the dialog; the finished item stays in MyObject.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region frm_BillingItemAdd_Load
        /// <summary>
        /// Runs the restriction hook, empty in this form, once the form loads.
        /// </summary>
        void frm_BillingItemAdd_Load(object sender, EventArgs e)
        {
            CheckMahdoodiat();
        }
        #endregion

        #region ucToolbar_Clicked_btnCancel
        void ucToolbar_Clicked_btnCancel()
        {
            // MyObject is not changed on cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region frm_BillingItemAdd_KeyDown
        void frm_BillingItemAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Clicking the toolbar buttons runs the same delegates as a mouse click, including
            // validation on save.
            if (e.KeyCode == Keys.F2) ucToolbar.Button(ButtonType.Save).PerformClick();
            if (e.KeyCode == Keys.Escape) ucToolbar.Button(ButtonType.Cancel).PerformClick();
        }
        #endregion

        /// <summary>
        /// Also wired to rdbOther in the designer. A radio switch raises CheckedChanged on both the
        /// old and new button, so this runs twice; each run reads current state.
        /// </summary>
        private void rdbTafsili_CheckedChanged(object sender, EventArgs e)
        {
            SetRowTypeControls();
        }

        private void rdbKala_CheckedChanged(object sender, EventArgs e)
        {
            SetRowTypeControls();
        }
        /// <summary>
        /// Enables exactly one input for the selected row type. The final branch covers the party
        /// option and also the case where no button is checked.
        /// </summary>
        private void SetRowTypeControls()
        {
            if (rdbKala.Checked)
            {
                iucTafsili.Enabled = false;
                iucKala.Enabled = true;
                txtOther.Enabled = false;
            }
            else if (rdbOther.Checked)
            {
                iucTafsili.Enabled = false;
                iucKala.Enabled = false;
                txtOther.Enabled = true;
            }
            else
            {
                iucTafsili.Enabled = true;
                iucKala.Enabled = false;
                txtOther.Enabled = false;
            }
        }

        /// <summary>
        /// Only in add mode: an existing item keeps its stored price. The party's stored property
        /// record is looked up in a database context that is disposed after the call.
        /// </summary>
        private void iucTafsili_TafsiliChanged()
        {
            if (ForEdit) return;
            using (var db = Global.GetDB())
            {

                OtherPropertyBll _PropertyBll = new OtherPropertyBll(CurrentUser, NoeRadifProperties.fCommand);

                var OP = _PropertyBll.GetByTaf_ID(iucTafsili.MyTafsili.ID, db);

                // A missing price or one of zero or less clears the amount box.
                if (OP != null && OP.Price > 0)
                {
                    // Written with no decimals, e.g. a stored 1250 shows as "1250". Setting the
                    // text also refreshes the price total.
                    x_txt_Mablagh.Text = OP.Price.Value.ToString("0");
                }
                else
                {
                    x_txt_Mablagh.Text = "";
                }
            }
        }

        private void x_txt_Tedad_TextChanged(object sender, EventArgs e)
        {
            // Totals are quantity times price, shown with thousands separators and at most one
            // decimal: 3 × 1500 gives "4,500", 2.5 × 3 gives "7.5".
            x_txt_Mablagh_Sum.Text = (x_txt_Tedad.DecimalValue * x_txt_Mablagh.DecimalValue).ToString("#,0.#");
            x_txt_MablaghTaeed_Sum.Text = (x_txt_TedadTaeed.DecimalValue * x_txt_MablaghTaeed.DecimalValue).ToString("#,0.#");
        }

        #endregion

    }
}
