/*
 * Asks for one confirmation date, preset to today's Persian date as a yyyymmdd integer. Confirm
 * keeps the dialog open on an invalid date, and otherwise stores the date in SelectedDate and
 * closes with OK; Exit closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Controls.MessageForms;
using ALSARIA.UserControls;
using ALSARIA.Utility;

namespace ALSARIA.Trade.Billing.OperationFolder
{
    /// <summary>
    /// Asks for the confirm date of a bill; today by default. The caller reads SelectedDate after
    /// OK.
    /// </summary>
    public class frmStampTarikh : frmBaseNew
    {
        private Label lblDate;
        private ucDate dateStamp;
        private ucToolbarProperty ucToolbar;

        public frmStampTarikh(int billingId)
        {
            InitializeComponent();
            // The Shortcut texts only register keys with the toolbar's PerformShortcut; the form's
            // KeyDown handler maps F2 and Escape to the same buttons through Button.
            ucToolbar.Init(new List<ToolbarButton>
            {
                new ToolbarButton { Type = ButtonType.Confirm, Click = btnConfirm_Click, Shortcut = "F2" },
                new ToolbarButton { Type = ButtonType.Exit, Click = btnExit_Click, Shortcut = "Escape" },
            }, true, "");
            dateStamp.SetIntegerDate(PersianNowDate.NowInt());
        }

        public int SelectedDate { get; private set; }

        void btnConfirm_Click(object sender, EventArgs e)
        {
            // When the date is rejected, SelectedDate keeps its previous value, which is 0 before
            // any confirmation.
            if (!dateStamp.IsValidDate())
            {
                OkErrorMessage.ShowMessage("تاریخ تعیین شده معتبر نمی باشد");
                return;
            }
            SelectedDate = dateStamp.GetIntegerDate();
            DialogResult = DialogResult.OK;
            Close();
        }

        void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void frmStampTarikh_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick reaches the handler only while the button is enabled and shown, because
            // the toolbar's Setup wraps each Click.
            if (e.KeyCode == Keys.F2)
                ucToolbar.Button(ButtonType.Confirm).PerformClick();
            else if (e.KeyCode == Keys.Escape)
                ucToolbar.Button(ButtonType.Exit).PerformClick();
        }

        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.dateStamp = new ALSARIA.UserControls.ucDate();
            this.ucToolbar = new ALSARIA.UserControls.ucToolbarProperty();
            this.SuspendLayout();
            this.lblDate.Location = new System.Drawing.Point(220, 15);
            this.lblDate.Size = new System.Drawing.Size(100, 26);
            this.lblDate.Text = "تاریخ تائید :";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dateStamp.Location = new System.Drawing.Point(60, 15);
            this.dateStamp.Name = "dateStamp";
            this.dateStamp.Size = new System.Drawing.Size(150, 26);
            this.ucToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucToolbar.Name = "ucToolbar";
            this.ucToolbar.Size = new System.Drawing.Size(340, 34);
            this.ClientSize = new System.Drawing.Size(340, 95);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateStamp);
            this.Controls.Add(this.ucToolbar);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "frmStampTarikh";
            this.Text = "تائید صورتحساب";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStampTarikh_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
