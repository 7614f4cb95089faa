/*
 * A dialog for adding or editing a billing item, whose window title follows ForEdit. It carries a
 * BillingItem in MyObject as a plain stored reference. Save marks the form Changed and closes with
 * DialogResult.OK. Cancel or Escape closes with DialogResult.Cancel, and F2 triggers Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Static;
using ALSARIA.UserControls;

namespace ALSARIA.Trade.Billing.OperationFolder
{
    public class frmKalaItemAdd : frmBaseNew
    {
        private Entity.BillingItem _MyObject;
        private IContainer components;
        private ucToolbarProperty ucToolbarProperty1;

        public frmKalaItemAdd(bool forEdit)
        {
            components = null;
            InitializeComponent();

            #region ToolBar

            var lstToolbarButtons = new List<ToolbarButton>
            {
                new ToolbarButton
                {
                    Type = ButtonType.Save,
                    Click = SaveChanges,
                    Shortcut = "CtrlA"
                },
                new ToolbarButton
                {
                    Type = ButtonType.Cancel,
                    Click = Exit,
                    Shortcut = "Esc"
                }
            };
            // Unlike the contract item picker, this toolbar is initialised with true as its second
            // argument.
            ucToolbarProperty1.Init(lstToolbarButtons, true);


            #endregion

            // Set after InitializeComponent so the title chosen by ForEdit replaces the designer's
            // default title.
            ForEdit = forEdit;
        }


        #region Properties

        public override bool ForEdit
        {
            get { return base.ForEdit; }
            set
            {
                base.ForEdit = value;
                // Keeps the window title in step with the mode every time ForEdit is assigned, not
                // only in the constructor.
                Text = value ? "ویرایش رکورد" : "تعریف رکورد جدید";
            }
        }

        public Entity.BillingItem MyObject
        {
            get { return _MyObject; }
            set
            {
                _MyObject = value;
            }
        }



        #endregion
        #region Event

        private void SaveChanges(object sender, EventArgs e)
        {
            // Changed is raised before closing, which marks that the user confirmed the record
            // rather than cancelling.
            Changed = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Exit(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmKalaItemAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and Escape click the toolbar's Save and Cancel buttons, so the keys run
            // SaveChanges and Exit exactly as the buttons do.
            if (e.KeyCode == Keys.F2)
                ucToolbarProperty1.Button(ButtonType.Save).PerformClick();
            else if (e.KeyCode == Keys.Escape)
                ucToolbarProperty1.Button(ButtonType.Cancel).PerformClick();
        }

        private void OnVaziatItemSakht_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckMahdoodiat();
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

        private void InitializeComponent()
        {
            this.ucToolbarProperty1 = new ALSARIA.UserControls.ucToolbarProperty();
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
            // frmKalaItemAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 455);
            this.Controls.Add(this.ucToolbarProperty1);
            this.MinimumSize = new System.Drawing.Size(800, 365);
            this.Name = "frmKalaItemAdd";
            this.Text = "تعریف رکورد جدید";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKalaItemAdd_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
