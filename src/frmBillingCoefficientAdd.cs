/*
 * A Windows Forms dialog that edits one BillingProperty: the user picks a component in
 * ucOtherProperty1, then enters a quantity and a price. The MyObject setter loads those controls
 * from an object, or clears them when given null. The OK button runs CheckFormFields, copies the
 * control values into _myObject and closes the form with DialogResult.OK. Exit closes it with
 * Cancel. The caller reads the result back from MyObject.
 */
using ALSARIA.Common_BLL;
using ALSARIA.Controls;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using MessageForms = ALSARIA.Controls.MessageForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ALSARIA.Trade.Billing.OperationFolder
{
	public class frmBillingCoefficientAdd : frmBaseNew
	{
		private BillingProperty _myObject;

		private IContainer components;

		private GroupBox gbInfo;

		private TableLayoutPanel TLP_Info;

		private ucOtherProperty ucOtherProperty1;

		private Label lblDom_ID_Detail;

		private ucToolbarProperty ucToolbarProperty1;

		private ToolTip ttpnlForm;

		private Label lblPercent;

		private Label label1;

		private sTextBox txtQuantity;

		private sTextBox txtPrice;

		public BillingProperty MyObject
		{
			get
			{
				return _myObject;
			}
			set
			{
				_myObject = value;
				// Null clears every field, including the coefficient label. The non-null branch
				// never writes lblPercent; that label is filled by
				// ucOtherProperty1_OtherPropertyChanged.
				if (value == null)
				{
					ucOtherProperty1.MyOtherProperties = null;
					lblPercent.Text = "";
					txtQuantity.Text = "";
					txtPrice.Text = "";
				}
				else
				{
					// A null Pro_ID is passed on as 0.
					ucOtherProperty1.SetOtherProperties(value.Pro_ID.GetValueOrDefault());
					txtQuantity.Text = Types.ToString(value.Quantity, true);
					txtPrice.Text = Types.ToString(value.Price, true);
				}
			}
		}

		public frmBillingCoefficientAdd(bool forEdit)
		{
			InitializeComponent();
			List<ToolbarButton> buttons = new List<ToolbarButton>
			{
				new ToolbarButton
				{
					Type = ButtonType.OkAndNew,
					Click = delegate(object sender, EventArgs e)
					{
						// The selected component, a quantity other than zero and a price above
						// zero are checked.
						if (CheckFormFields())
						{
							// ForEdit comes from the constructor argument. When it is false, a
							// fresh object replaces whatever MyObject held, so the caller gets the
							// new instance. When it is true, the object already set through
							// MyObject is overwritten in place.
							if (!base.ForEdit)
							{
								_myObject = new BillingProperty();
							}
							_myObject.Pro_ID = ucOtherProperty1.MyOtherProperties.ID;
							_myObject.Dom_ID = ucOtherProperty1.MyOtherProperties.Dom_ID_Detail;
							_myObject.Quantity = txtQuantity.DoubleValue;
							_myObject.Price = txtPrice.DecimalValue;
							MessageForms.OkInfoMessage.ShowMessage();
							base.DialogResult = DialogResult.OK;
							Close();
						}
					},
					Shortcut = "F2"
				},
				new ToolbarButton
				{
					Type = ButtonType.Exit,
					Click = delegate(object sender, EventArgs e)
					{
						base.DialogResult = DialogResult.Cancel;
						Close();
					},
					Shortcut = "Escape"
				}
			};
			ucToolbarProperty1.Init(buttons, true, "");
			ucOtherProperty1.Noe = NoeRadifProperties.OtherPropertyEdit | NoeRadifProperties.All;
			// The click handler reads ForEdit only when the button is clicked, so setting it after
			// the toolbar is built still takes effect.
			base.ForEdit = forEdit;
		}

		/// <summary>
		/// Mirrors the toolbar shortcuts by clicking the same buttons, so these keys go through the
		/// same validation path.
		/// </summary>
		private void frmBillingCoefficientAdd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				ucToolbarProperty1.Button(ButtonType.OkAndNew).PerformClick();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				ucToolbarProperty1.Button(ButtonType.Exit).PerformClick();
			}
		}

		private void txtPercent_TextChanged(object sender, EventArgs e)
		{
			CheckMahdoodiat();
		}

		private void frmBillingCoefficientAdd_Load(object sender, EventArgs e)
		{
			CheckMahdoodiat();
		}

		private void CalculateRemain()
		{
		}

		private void ucOtherProperty1_OtherPropertyChanged()
		{
			if (ucOtherProperty1.MyOtherProperties == null)
			{
				lblPercent.Text = string.Empty;
				return;
			}
			DomainBll domainBll = new DomainBll(base.CurrentUser);
			using System.Data.Common.DbConnection cnn = GetCnn();
			// For example, a Percent of 12.5 gives "ضریب 12.5 درصد " followed by the domain title.
			// A null Percent leaves nothing between the two words.
			double? percent = ucOtherProperty1.MyOtherProperties.Percent;
			lblPercent.Text = "ضریب " + (percent.HasValue ? Types.ToString(percent.GetValueOrDefault(), true) : null) + " درصد " + domainBll.GetTitleByID(ucOtherProperty1.MyOtherProperties.Dom_ID_Detail.GetValueOrDefault(), cnn);
		}

		public override bool CheckFormFields()
		{
			if (ucOtherProperty1.MyOtherProperties == null)
			{
				MessageForms.OkErrorMessage.ShowMessage("لطفاً مولفه ادغام شده را انتخاب کنید.");
				ucOtherProperty1.txtCode.Focus();
				return false;
			}
			// The quantity box does not allow zero (its tag), so zero or empty is rejected.
			if (txtQuantity.DoubleValue == 0)
			{
				MessageForms.OkErrorMessage.ShowMessage("لطفا تعداد را وارد کنید.");
				txtQuantity.Focus();
				return false;
			}
			// Price must be strictly positive. Quantity is only required to be non-zero, so a
			// negative quantity passes.
			if (txtPrice.DecimalValue <= 0)
			{
				MessageForms.OkErrorMessage.ShowMessage("لطفا مبلغ را وارد کنید.");
				txtPrice.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// آزادسازی حافظه
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Rows 0 and 1 hold the component picker and the coefficient label, each spanning both
		/// columns. Rows 2 and 3 pair a caption with the quantity box and the price box. The
		/// OtherPropertyChanged, Load and KeyDown handlers are wired up here.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            gbInfo = new System.Windows.Forms.GroupBox();
            TLP_Info = new System.Windows.Forms.TableLayoutPanel();
            ucOtherProperty1 = new ALSARIA.UserControls.ucOtherProperty();
            lblDom_ID_Detail = new System.Windows.Forms.Label();
            ucToolbarProperty1 = new ALSARIA.UserControls.ucToolbarProperty();
            ttpnlForm = new System.Windows.Forms.ToolTip(components);
            lblPercent = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            txtQuantity = new ALSARIA.Controls.sTextBox();
            txtPrice = new ALSARIA.Controls.sTextBox();
            gbInfo.SuspendLayout();
            TLP_Info.SuspendLayout();
            SuspendLayout();
            gbInfo.Controls.Add(TLP_Info);
            gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            gbInfo.Location = new System.Drawing.Point(0, 0);
            gbInfo.Name = "gbInfo";
            gbInfo.Size = new System.Drawing.Size(512, 153);
            gbInfo.TabIndex = 0;
            gbInfo.TabStop = false;
            TLP_Info.ColumnCount = 2;
            TLP_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
            TLP_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLP_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            TLP_Info.Controls.Add(ucOtherProperty1, 0, 0);
            TLP_Info.Controls.Add(lblPercent, 0, 1);
            TLP_Info.Controls.Add(lblDom_ID_Detail, 0, 2);
            TLP_Info.Controls.Add(label1, 0, 3);
            TLP_Info.Controls.Add(txtQuantity, 1, 2);
            TLP_Info.Controls.Add(txtPrice, 1, 3);
            TLP_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            TLP_Info.Location = new System.Drawing.Point(3, 19);
            TLP_Info.Name = "TLP_Info";
            TLP_Info.RowCount = 5;
            TLP_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32f));
            TLP_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32f));
            TLP_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32f));
            TLP_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32f));
            TLP_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TLP_Info.Size = new System.Drawing.Size(506, 131);
            TLP_Info.TabIndex = 0;
            ucOtherProperty1.btnText = "F4";
            ucOtherProperty1.Changed = false;
            ucOtherProperty1.ChangedOtherProperties = false;
            TLP_Info.SetColumnSpan(ucOtherProperty1, 2);
            ucOtherProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            ucOtherProperty1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ucOtherProperty1.LabelText = "مولفه ادغام : ";
            ucOtherProperty1.lblText = "";
            ucOtherProperty1.Location = new System.Drawing.Point(3, 3);
            ucOtherProperty1.lstColumnsSize = new int[3] { 120, 100, 50 };
            ucOtherProperty1.MyOtherProperties = null;
            ucOtherProperty1.Name = "ucOtherProperty1";
            ucOtherProperty1.Noe = ALSARIA.Enums.NoeRadifProperties.All | ALSARIA.Enums.NoeRadifProperties.OtherPropertyEdit;
            ucOtherProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ucOtherProperty1.Size = new System.Drawing.Size(500, 26);
            ucOtherProperty1.TabIndex = 41;
            ucOtherProperty1.txtText = "";
            ucOtherProperty1.txtWaterMarkText = "جستجو بر اساس کد، عنوان، وضعیت ادغام";
            ucOtherProperty1.OtherPropertyChanged += new ALSARIA.UserControls.ucOtherProperty.delOtherPropertyChanged(ucOtherProperty1_OtherPropertyChanged);
            lblDom_ID_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDom_ID_Detail.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblDom_ID_Detail.Location = new System.Drawing.Point(389, 64);
            lblDom_ID_Detail.Name = "lblDom_ID_Detail";
            lblDom_ID_Detail.Size = new System.Drawing.Size(114, 32);
            lblDom_ID_Detail.TabIndex = 1;
            lblDom_ID_Detail.Tag = "NotMandatory";
            lblDom_ID_Detail.Text = "تعداد :";
            lblDom_ID_Detail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ucToolbarProperty1.Changed = false;
            ucToolbarProperty1.Dock = System.Windows.Forms.DockStyle.Bottom;
            ucToolbarProperty1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ucToolbarProperty1.Location = new System.Drawing.Point(0, 153);
            ucToolbarProperty1.Margin = new System.Windows.Forms.Padding(0);
            ucToolbarProperty1.Name = "ucToolbarProperty1";
            ucToolbarProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ucToolbarProperty1.Size = new System.Drawing.Size(512, 34);
            ucToolbarProperty1.TabIndex = 44;
            lblPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TLP_Info.SetColumnSpan(lblPercent, 2);
            lblPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPercent.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblPercent.Location = new System.Drawing.Point(3, 32);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new System.Drawing.Size(500, 32);
            lblPercent.TabIndex = 1;
            lblPercent.Tag = "NotMandatory";
            lblPercent.Text = "ضریب :";
            lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(389, 96);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(114, 32);
            label1.TabIndex = 1;
            label1.Tag = "NotMandatory";
            label1.Text = "مبلغ :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtQuantity.DisabledReplacePersianChar = false;
            txtQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            txtQuantity.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtQuantity.HelpIndex = null;
            txtQuantity.Location = new System.Drawing.Point(282, 67);
            txtQuantity.MaxLength = 5;
            txtQuantity.Multiline = true;
            txtQuantity.Name = "txtQuantity";
            txtQuantity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtQuantity.Size = new System.Drawing.Size(101, 26);
            txtQuantity.TabIndex = 42;
            txtQuantity.Tag = "NotEqualZero";
            txtQuantity.WaterMark = "تعداد";
            txtPrice.DisabledReplacePersianChar = false;
            txtPrice.Dock = System.Windows.Forms.DockStyle.Left;
            txtPrice.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtPrice.HelpIndex = null;
            txtPrice.Location = new System.Drawing.Point(146, 99);
            txtPrice.MaxLength = 20;
            txtPrice.Multiline = true;
            txtPrice.Name = "txtPrice";
            txtPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtPrice.Size = new System.Drawing.Size(237, 26);
            txtPrice.TabIndex = 42;
            txtPrice.Tag = "NotEqualZero";
            txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtPrice.ValidationCheck = ALSARIA.Controls.ValidationStates.Number;
            txtPrice.WaterMark = "مبلغ";
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(512, 187);
            Controls.Add(gbInfo);
            Controls.Add(ucToolbarProperty1);
            MinimumSize = new System.Drawing.Size(340, 130);
            Name = "frmBillingCoefficientAdd";
            Text = "ایجاد ضریب";
            Load += new System.EventHandler(frmBillingCoefficientAdd_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmBillingCoefficientAdd_KeyDown);
            gbInfo.ResumeLayout(false);
            TLP_Info.ResumeLayout(false);
            TLP_Info.PerformLayout();
            ResumeLayout(false);
        }
	}
}
