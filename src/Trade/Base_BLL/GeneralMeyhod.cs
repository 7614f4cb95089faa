/*
 * Issues accounting vouchers for source documents. VoucherIssue finds a Bargeh by its code, fills
 * a Voucher from it and passes it to Issue. Issue asks the user, refuses a second voucher for the
 * same Marja and Ref_ID, stamps time and user, and saves. Issue uses the caller's context, so
 * other callers can pass their own Voucher.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls.MessageForms;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Resource;

namespace ALSARIA.Trade.Base_BLL
{
    public class GeneralMeyhod
    {
        readonly Karbar _user;

        public GeneralMeyhod(Karbar user)
        {
            _user = user;
        }

        /// <summary>صدور سند حسابداری قبض بررسی با شماره serial</summary>
        public bool VoucherIssue(int serial, NoeBargeh noeBargeh)
        {
            using (var db = Global.GetDB())
            {
                // When several sheets share the code, ordering by ID picks the oldest.
                var bargeh = db.Bargehs.OrderBy(a => a.ID).FirstOrDefault(a => a.Code == serial);
                if (bargeh == null)
                {
                    OkErrorMessage.ShowMessage(VoucherView.BillNotDetected);
                    return false;
                }
                return Issue(new Voucher { Marja = (int)SystemsType.CirculationDaily, Ref_ID = bargeh.ID, NoeSanad = (int)noeBargeh, FC_ID = bargeh.FC_ID, Pro_ID_VahedMali = bargeh.Pro_ID_VahedMali, Tarikh = bargeh.Tarikh }, db);
            }
        }

        /// <summary>
        /// پس از تائید کاربر سند را ثبت می کند؛ سند دوم برای یک مبدا پذیرفته نمی شود
        /// </summary>
        public bool Issue(Voucher voucher, HesabdariDBDataContext db)
        {
            // A No answer returns false before the database is read.
            if (YesNoMessage.ShowMessage("آیا سند حسابداری صادر گردد؟", "صدور سند حسابداری") != DialogResult.Yes)
                return false;
            if (db.Vouchers.Any(a => a.Marja == voucher.Marja && a.Ref_ID == voucher.Ref_ID))
            {
                OkErrorMessage.ShowMessage("برای این سند قبلاً سند حسابداری صادر شده است");
                return false;
            }
            // A time set by the caller is kept; otherwise the current hour and minute are used.
            voucher.Time = voucher.Time ?? DateTime.Now.ToString("HH:mm");
            // With no user, the creator is stored as 0.
            voucher.Kar_ID = _user?.ID ?? 0;
            db.Vouchers.Add(voucher);
            db.SaveChanges();
            OkInfoMessage.ShowMessage();
            return true;
        }
    }
}
