using ALSARIA.Enums;
using ALSARIA.Resource;

namespace ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder
{
    partial class frmCostBillList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ALSARIA.UserControls.ucFinance_Cycle_CheckedListBox ucNoeHesabdari;
        private UserControls.ucGridJanusProperty ucGridJanusProperty1;
        private UserControls.ucKarbaranProperty ucKarbaranProperty1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ALSARIA.Controls.sTextBox txtMahdoodiyatKala;
        private System.Windows.Forms.Label label4;
        private ALSARIA.Controls.sCheckBox chkKala;
        private ALSARIA.Controls.sTextBox txtKala;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private ALSARIA.Controls.sCheckBox chkDate;
        private UserControls.ucDate ucDateFrom;
        private UserControls.ucDate ucDateTo;
        private UserControls.ucToolbarProperty ucToolbarProperty1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCostBillList));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucNoeHesabdari = new ALSARIA.UserControls.ucFinance_Cycle_CheckedListBox();
            this.ucGridJanusProperty1 = new ALSARIA.UserControls.ucGridJanusProperty();
            this.ucKarbaranProperty1 = new ALSARIA.UserControls.ucKarbaranProperty();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtMahdoodiyatKala = new ALSARIA.Controls.sTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkKala = new ALSARIA.Controls.sCheckBox();
            this.txtKala = new ALSARIA.Controls.sTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDate = new ALSARIA.Controls.sCheckBox();
            this.ucDateFrom = new ALSARIA.UserControls.ucDate();
            this.ucDateTo = new ALSARIA.UserControls.ucDate();
            this.ucToolbarProperty1 = new ALSARIA.UserControls.ucToolbarProperty();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ucNoeHesabdari, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucGridJanusProperty1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucKarbaranProperty1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(844, 520);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // ucNoeHesabdari
            // 
            this.ucNoeHesabdari.Changed = false;
            this.ucNoeHesabdari.CheckedItemsInt = ((System.Collections.Generic.List<int>)(resources.GetObject("ucNoeHesabdari.CheckedItemsInt")));
            this.ucNoeHesabdari.CheckedItemsString = "";
            this.ucNoeHesabdari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNoeHesabdari.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucNoeHesabdari.Location = new System.Drawing.Point(664, 0);
            this.ucNoeHesabdari.Margin = new System.Windows.Forms.Padding(0);
            this.ucNoeHesabdari.Name = "ucNoeHesabdari";
            this.ucNoeHesabdari.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tableLayoutPanel1.SetRowSpan(this.ucNoeHesabdari, 3);
            this.ucNoeHesabdari.Size = new System.Drawing.Size(180, 96);
            this.ucNoeHesabdari.TabIndex = 20;
            this.ucNoeHesabdari.Title = Standards.NoeBargeh;
            // 
            // ucGridJanusProperty1
            // 
            this.ucGridJanusProperty1.Changed = false;
            this.tableLayoutPanel1.SetColumnSpan(this.ucGridJanusProperty1, 4);
            this.ucGridJanusProperty1.DataSource = null;
            this.ucGridJanusProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGridJanusProperty1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucGridJanusProperty1.Location = new System.Drawing.Point(4, 99);
            this.ucGridJanusProperty1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucGridJanusProperty1.Name = "ucGridJanusProperty1";
            this.ucGridJanusProperty1.NextControlForSendingFocuse = null;
            this.ucGridJanusProperty1.PrintSettings = null;
            this.ucGridJanusProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucGridJanusProperty1.ShowColumnHeader = true;
            this.ucGridJanusProperty1.ShowFilterBar = true;
            this.ucGridJanusProperty1.ShowGroupBox = true;
            this.ucGridJanusProperty1.ShowGroupTotal = true;
            this.ucGridJanusProperty1.ShowLblSelectAll = false;
            this.ucGridJanusProperty1.ShowRowHeader = true;
            this.ucGridJanusProperty1.ShowToolBar = true;
            this.ucGridJanusProperty1.ShowTotalRow = true;
            this.ucGridJanusProperty1.Size = new System.Drawing.Size(836, 418);
            this.ucGridJanusProperty1.TabIndex = 19;
            // 
            // ucKarbaranProperty1
            // 
            this.ucKarbaranProperty1.AddBlankRow = true;
            this.ucKarbaranProperty1.Changed = false;
            this.ucKarbaranProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucKarbaranProperty1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucKarbaranProperty1.Location = new System.Drawing.Point(78, 3);
            this.ucKarbaranProperty1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ucKarbaranProperty1.Name = "ucKarbaranProperty1";
            this.ucKarbaranProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucKarbaranProperty1.SelectedIndex = -1;
            this.ucKarbaranProperty1.SelectedItem = null;
            this.ucKarbaranProperty1.SelectedText = "";
            this.ucKarbaranProperty1.SelectedValue = 0;
            this.ucKarbaranProperty1.Size = new System.Drawing.Size(182, 26);
            this.ucKarbaranProperty1.TabIndex = 11;
            this.ucKarbaranProperty1.Load += new System.EventHandler(this.ucKarbaranProperty1_Load);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.Controls.Add(this.txtMahdoodiyatKala, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.chkKala, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtKala, 3, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(264, 32);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(400, 32);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // txtMahdoodiyatKala
            // 
            this.txtMahdoodiyatKala.DisabledReplacePersianChar = false;
            this.txtMahdoodiyatKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMahdoodiyatKala.Enabled = false;
            this.txtMahdoodiyatKala.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtMahdoodiyatKala.HelpIndex = null;
            this.txtMahdoodiyatKala.Location = new System.Drawing.Point(193, 3);
            this.txtMahdoodiyatKala.Multiline = true;
            this.txtMahdoodiyatKala.Name = "txtMahdoodiyatKala";
            this.txtMahdoodiyatKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMahdoodiyatKala.Size = new System.Drawing.Size(124, 26);
            this.txtMahdoodiyatKala.TabIndex = 3;
            this.txtMahdoodiyatKala.Tag = "Decimal|15";
            this.txtMahdoodiyatKala.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMahdoodiyatKala.ValidationCheck = ALSARIA.Controls.ValidationStates.Decimal;
            this.txtMahdoodiyatKala.WaterMark = "";
            this.txtMahdoodiyatKala.TextChanged += new System.EventHandler(this.txtKala_TextChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label4.Location = new System.Drawing.Point(133, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 32);
            this.label4.TabIndex = 2;
            this.label4.Tag = "String|25";
            this.label4.Text = "  :() ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkKala
            // 
            this.chkKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkKala.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.chkKala.Location = new System.Drawing.Point(323, 3);
            this.chkKala.Name = "chkKala";
            this.chkKala.Size = new System.Drawing.Size(74, 26);
            this.chkKala.TabIndex = 0;
            this.chkKala.Tag = "String|25";
            this.chkKala.Text = ":";
            this.chkKala.UseVisualStyleBackColor = true;
            this.chkKala.CheckedChanged += new System.EventHandler(this.chkKala_CheckedChanged);
            // 
            // txtKala
            // 
            this.txtKala.DisabledReplacePersianChar = false;
            this.txtKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKala.Enabled = false;
            this.txtKala.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.txtKala.HelpIndex = null;
            this.txtKala.Location = new System.Drawing.Point(3, 3);
            this.txtKala.Multiline = true;
            this.txtKala.Name = "txtKala";
            this.txtKala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKala.Size = new System.Drawing.Size(124, 26);
            this.txtKala.TabIndex = 4;
            this.txtKala.Tag = "Decimal|15";
            this.txtKala.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKala.ValidationCheck = ALSARIA.Controls.ValidationStates.Decimal;
            this.txtKala.WaterMark = "";
            this.txtKala.TextChanged += new System.EventHandler(this.txtKala_TextChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkDate, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.ucDateFrom, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.ucDateTo, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(264, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(400, 32);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label1.Location = new System.Drawing.Point(133, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 32);
            this.label1.TabIndex = 2;
            this.label1.Tag = "String|25";
            this.label1.Text = "  :() ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDate
            // 
            this.chkDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDate.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.chkDate.Location = new System.Drawing.Point(323, 3);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(74, 26);
            this.chkDate.TabIndex = 0;
            this.chkDate.Tag = "String|25";
            this.chkDate.Text = "";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // ucDateFrom
            // 
            this.ucDateFrom.BackColor = System.Drawing.Color.LightSlateGray;
            this.ucDateFrom.Changed = false;
            this.ucDateFrom.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ucDateFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDateFrom.Enabled = false;
            this.ucDateFrom.ErrorColor = System.Drawing.Color.Red;
            this.ucDateFrom.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ucDateFrom.Location = new System.Drawing.Point(193, 3);
            this.ucDateFrom.Name = "ucDateFrom";
            this.ucDateFrom.Padding = new System.Windows.Forms.Padding(1);
            this.ucDateFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucDateFrom.Size = new System.Drawing.Size(124, 26);
            this.ucDateFrom.TabIndex = 1;
            this.ucDateFrom.Tag = "Decimal|15";
            // 
            // ucDateTo
            // 
            this.ucDateTo.BackColor = System.Drawing.Color.LightSlateGray;
            this.ucDateTo.Changed = false;
            this.ucDateTo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ucDateTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDateTo.Enabled = false;
            this.ucDateTo.ErrorColor = System.Drawing.Color.Red;
            this.ucDateTo.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.ucDateTo.Location = new System.Drawing.Point(3, 3);
            this.ucDateTo.Name = "ucDateTo";
            this.ucDateTo.Padding = new System.Windows.Forms.Padding(1);
            this.ucDateTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucDateTo.Size = new System.Drawing.Size(124, 26);
            this.ucDateTo.TabIndex = 3;
            this.ucDateTo.Tag = "Decimal|15";
            // 
            // ucToolbarProperty1
            // 
            this.ucToolbarProperty1.Changed = false;
            this.ucToolbarProperty1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucToolbarProperty1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ucToolbarProperty1.Location = new System.Drawing.Point(0, 0);
            this.ucToolbarProperty1.Margin = new System.Windows.Forms.Padding(0);
            this.ucToolbarProperty1.Name = "ucToolbarProperty1";
            this.ucToolbarProperty1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ucToolbarProperty1.Size = new System.Drawing.Size(844, 34);
            this.ucToolbarProperty1.TabIndex = 43;
            // 
            // frmCostBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 554);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ucToolbarProperty1);
            this.Name = "frmCostBillList";
            this.Text = "    ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCostBillList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCostBillList_FormClosed);
            this.Load += new System.EventHandler(this.frmCostBillList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCostBillList_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
