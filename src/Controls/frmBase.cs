/*
 * Base form classes. frmBase makes right-to-left, centred, key-previewing dialogs, hands out the
 * current user, new database contexts and open connections, and offers keystrokes to any toolbar
 * it contains; it also issues, cancels and displays accounting vouchers. frmBaseNew adds the edit
 * flag and a field check that entry forms override. frmBaseView adds a search flag, the selected
 * row's ID and code, and a grid-refresh hook for list forms.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Static;
using ALSARIA.Trade.Base_BLL;
using ALSARIA.UserControls;

namespace ALSARIA.Controls
{
    /// <summary>
    /// پایه مشترک فرم های ثبت و فهرست: کاربر جاری، پایگاه داده، زیر سیستم های فعال و سند حسابداری
    /// </summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            // With KeyPreview on, the KeyDown handlers of frmCostBillItemAdd and of ViewVoucher's
            // window receive keys before the focused control does.
            KeyPreview = true;
            RightToLeft = RightToLeft.Yes;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public Karbar CurrentUser => UserStatic.CurrentUser;

        public bool Changed { get; set; }

        /// <summary>
        /// Each call creates a new context that the caller must dispose, as IssueVoucher does with
        /// using.
        /// </summary>
        public HesabdariDBDataContext GetDb() => Global.GetDB();

        /// <summary>
        /// Returns an already opened connection that the caller owns and must close.
        /// </summary>
        public DbConnection GetCnn() => HesabdariDBDataContext.OpenConnection();

        /// <summary>
        /// ActiveSystems is a comma-separated list of enum member names; each entry is trimmed and
        /// compared case-sensitively. Example: "A, B" matches a member named B.
        /// </summary>
        public bool IsActiveSystem(SystemsType type) => SettingStatic.ActiveSystems.Split(',').Any(a => a.Trim() == type.ToString());

        /// <summary>A pressed key goes to the toolbars' shortcuts first; a key a toolbar takes goes no further.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
            Toolbars(this).Any(t => t.PerformShortcut(keyData)) || base.ProcessCmdKey(ref msg, keyData);

        /// <summary>
        /// A depth-first search of the whole control tree that stops descending at each toolbar, so
        /// controls inside a toolbar are not searched.
        /// </summary>
        static IEnumerable<ucToolbarProperty> Toolbars(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => c is ucToolbarProperty t ? new[] { t } : Toolbars(c));

        public virtual void CheckMahdoodiat()
        {
        }

        /// <summary>
        /// صدور سند حسابداری برای سند مبدا id؛ پس از تائید کاربر و فقط اگر قبلاً صادر نشده باشد
        /// </summary>
        public DialogResult IssueVoucher(int marja, int patternType, int noeSanad, int id, int fcId, int orgId, int voucherDate, string voucherTime)
        {
            using (var db = GetDb())
            {
                var voucher = new Voucher { Marja = marja, PatternType = patternType, NoeSanad = noeSanad, Ref_ID = id, FC_ID = fcId, Pro_ID_VahedMali = orgId, Tarikh = voucherDate, Time = voucherTime };
                // GeneralMeyhod.Issue returning true maps to OK and false maps to Cancel; the
                // context is disposed once Issue returns.
                return new GeneralMeyhod(CurrentUser).Issue(voucher, db) ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        public DialogResult DeleteVoucher(int id)
        {
            // Any answer other than Yes returns Cancel before the database is opened.
            if (YesNoMessage.ShowMessage("آیا سند حسابداری ابطال گردد؟", "ابطال سند حسابداری") != DialogResult.Yes)
                return DialogResult.Cancel;
            using (var db = GetDb())
            {
                var voucher = db.Vouchers.Find(id);
                // If the voucher is missing, an error is shown and Cancel is returned with nothing
                // saved.
                if (voucher == null)
                {
                    OkErrorMessage.ShowMessage("سند حسابداری پیدا نشد");
                    return DialogResult.Cancel;
                }
                db.Vouchers.Remove(voucher);
                db.SaveChanges();
            }
            return DialogResult.OK;
        }

        /// <summary>نمایش فقط خواندنی مشخصات سند حسابداری</summary>
        public void ViewVoucher(int id)
        {
            string text;
            using (var db = GetDb())
            {
                var v = db.Vouchers.Find(id);
                if (v == null)
                {
                    OkErrorMessage.ShowMessage("سند حسابداری پیدا نشد");
                    return;
                }
                // The text is built while the context is still open, because the period, unit and
                // user names are looked up by key; a missing one leaves its label blank. Marja
                // prints as the SystemsType member name, or as the bare number when no member has
                // that value.
                text = string.Join(Environment.NewLine,
                    "شماره سند: " + v.ID,
                    "مرجع: " + (SystemsType)v.Marja + " - " + v.Ref_ID,
                    "الگو: " + v.PatternType + "    نوع سند: " + v.NoeSanad,
                    "دوره مالی: " + db.Finance_Cycles.Find(v.FC_ID)?.Title,
                    "واحد عملیاتی: " + db.Organizations.Find(v.Pro_ID_VahedMali)?.Title,
                    "تاریخ: " + v.Tarikh.ToString("0000/00/00") + "    ساعت: " + v.Time,
                    "کاربر: " + db.Karbaran.Find(v.Kar_ID)?.Name);
            }
            // The viewer is a bare frmBase holding one read-only multiline box; Escape closes it
            // through KeyDown, which KeyPreview lets the form receive.
            using (var frm = new frmBase { Text = "سند حسابداری", ClientSize = new Size(420, 200), MaximizeBox = false })
            {
                frm.Controls.Add(new TextBox { Name = "txtVoucher", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, Text = text });
                frm.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) frm.Close(); };
                frm.ShowDialog();
            }
        }
    }

    public class frmBaseNew : frmBase
    {
        /// <summary>
        /// Virtual so that entry forms can react to the mode, as frmCostBillItemAdd does by setting
        /// its title.
        /// </summary>
        public virtual bool ForEdit { get; set; }

        /// <summary>
        /// Save handlers call this before writing anything; the base version accepts every input.
        /// </summary>
        public virtual bool CheckFormFields() => true;
    }

    public class frmBaseView : frmBase
    {
        public bool ForSearch { get; set; }

        public int CurrentID { get; set; }

        public string CurrentCode { get; set; }

        /// <summary>مرتب سازی نزولی (تنظیم IsNozooli)</summary>
        public bool IsNozooli => SettingStatic.IsNozooli;

        public virtual void RefreshDG()
        {
        }
    }
}
