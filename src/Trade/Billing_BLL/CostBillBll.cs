/*
 * Stores, edits, deletes and lists cost bills (Bargeh) with their detail rows through a
 * caller-supplied HesabdariDBDataContext. Add and Update first use CheckCode to make sure the
 * bill's Code is unique within its finance cycle. They then save the header and pass the rows to
 * AddDetails, which saves copies tied to the header's ID. A failure returns false and leaves a
 * message in LastOperationResult, and nothing here clears that message on success. GetAllView
 * builds list rows with item totals, cost totals and the matching accounting voucher.
 */
using System.Collections.Generic;
using System.Linq;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Trade.Billing_BLL.Models;
using Microsoft.EntityFrameworkCore;

namespace ALSARIA.Trade.Billing_BLL
{
    public class CostBillBll
    {
        /// <summary>
        /// Used only to stamp the creator on new bills; a null user gives Kar_ID 0.
        /// </summary>
        readonly Karbar _user;

        public CostBillBll(Karbar user)
        {
            _user = user;
        }

        /// <summary>
        /// Holds the message of the latest failed call. Read it right after a false result, because
        /// a later success leaves the old text in place.
        /// </summary>
        public string LastOperationResult { get; private set; }

        public Bargeh GetByID(int id, HesabdariDBDataContext db)
        {
            // Returns null when no bill has this ID; otherwise the detail rows come loaded with
            // the header.
            return db.Bargehs.Include(a => a.BargehDetails).FirstOrDefault(a => a.ID == id);
        }

        /// <summary>ثبت قبض بررسی با ردیف های آن؛ شماره صفر شماره بعدی دوره مالی را می گیرد</summary>
        public bool Add(Bargeh bargeh, List<BargehDetail> details, HesabdariDBDataContext db)
        {
            // Example: if the cycle already holds codes 1 to 7, the new code is 8. In a cycle with
            // no bills the null maximum becomes 0, so the first code is 1.
            if (bargeh.Code == 0)
                bargeh.Code = (db.Bargehs.Where(a => a.FC_ID == bargeh.FC_ID).Max(a => (int?)a.Code) ?? 0) + 1;
            if (!CheckCode(bargeh, db))
                return false;
            bargeh.ID = 0;
            // Mat_ID is the maximum over the bills of every cycle plus one, unlike Code, which is
            // counted per cycle.
            bargeh.Mat_ID = (db.Bargehs.Max(a => (long?)a.Mat_ID) ?? 0) + 1;
            bargeh.Kar_ID = _user?.ID ?? 0;
            db.Bargehs.Add(bargeh);
            // The header is saved first so the database assigns bargeh.ID, which AddDetails needs
            // as the rows' Bar_ID.
            db.SaveChanges();
            AddDetails(bargeh.ID, details, db);
            return true;
        }

        /// <summary>ویرایش سربرگ؛ ردیف های ذخیره شده با ردیف های داده شده جایگزین می شوند</summary>
        public bool Update(Bargeh bargeh, List<BargehDetail> details, HesabdariDBDataContext db)
        {
            var stored = db.Bargehs.Find(bargeh.ID);
            if (stored == null)
            {
                LastOperationResult = "قبض بررسی برای ویرایش پیدا نشد";
                return false;
            }
            if (!CheckCode(bargeh, db))
                return false;
            // The creator is taken from the stored bill, so an edit cannot change who made it.
            bargeh.Kar_ID = stored.Kar_ID;
            db.Entry(stored).CurrentValues.SetValues(bargeh);
            // All old rows are dropped and the given list is written again as new rows, so row IDs
            // change on every edit.
            db.BargehDetails.RemoveRange(db.BargehDetails.Where(a => a.Bar_ID == bargeh.ID));
            db.SaveChanges();
            AddDetails(bargeh.ID, details, db);
            return true;
        }

        bool CheckCode(Bargeh bargeh, HesabdariDBDataContext db)
        {
            // Leaving out the bill's own ID lets Update keep its unchanged code.
            if (db.Bargehs.Any(a => a.FC_ID == bargeh.FC_ID && a.Code == bargeh.Code && a.ID != bargeh.ID))
            {
                LastOperationResult = "شماره قبض بررسی " + bargeh.Code + " در این دوره مالی تکراری است";
                return false;
            }
            return true;
        }

        void AddDetails(int bargehId, List<BargehDetail> details, HesabdariDBDataContext db)
        {
            foreach (var detail in details)
            {
                // Copies are saved, not the caller's objects; ID 0 makes the database assign a new
                // key.
                var row = detail.Clone();
                row.ID = 0;
                row.Bar_ID = bargehId;
                db.BargehDetails.Add(row);
            }
            db.SaveChanges();
        }

        public bool Delete(int id, HesabdariDBDataContext db)
        {
            var bargeh = db.Bargehs.Find(id);
            if (bargeh == null)
            {
                LastOperationResult = "قبض بررسی برای حذف پیدا نشد";
                return false;
            }
            // The rows are removed together with the header in one SaveChanges.
            db.BargehDetails.RemoveRange(db.BargehDetails.Where(a => a.Bar_ID == id));
            db.Bargehs.Remove(bargeh);
            db.SaveChanges();
            return true;
        }

        /// <summary>
        /// فهرست قبض های بررسی با جمع ردیف ها و سند حسابداری آنها؛ فهرست دوره خالی یا فقط صفر و تاریخ صفر محدودیتی ایجاد نمی کنند
        /// </summary>
        public List<CostBillView> GetAllView(List<int> financeCycles, int fromDate, int toDate, HesabdariDBDataContext db)
        {
            IQueryable<Bargeh> query = db.Bargehs.Include(a => a.BargehDetails);
            // A null list, an empty list or one holding only zeros applies no cycle filter. Zeros
            // listed beside real IDs only match bills whose FC_ID is 0.
            if (financeCycles != null && financeCycles.Any(a => a != 0))
                query = query.Where(a => financeCycles.Contains(a.FC_ID));
            if (fromDate > 0)
                query = query.Where(a => a.Tarikh >= fromDate);
            if (toDate > 0)
                query = query.Where(a => a.Tarikh <= toDate);
            // All vouchers with this Marja are read into memory once and then matched to each bill
            // by Ref_ID; the first match wins.
            var vouchers = db.Vouchers.Where(a => a.Marja == (int)SystemsType.CirculationDaily).ToList();
            return query.AsEnumerable().Select(a =>
            {
                // With no matching voucher, SerialHesabdariRelated and Vaziat are both 0.
                var voucher = vouchers.FirstOrDefault(v => v.Ref_ID == a.ID);
                var view = new CostBillView
                {
                    ID = a.ID,
                    Code = a.Code,
                    Tarikh = a.Tarikh,
                    CodeKarbar = a.Kar_ID,
                    SerialHesabdariRelated = voucher?.ID ?? 0,
                    Vaziat = voucher != null ? 102 : 0,
                    JamKala = a.BargehDetails.Where(d => d.Dom_ID_Noe == 666).Sum(d => d.Tedad * d.Mablagh),
                    JamCost = a.BargehDetails.Where(d => d.Dom_ID_Noe != 666).Sum(d => d.Tedad * d.Mablagh),
                };
                // Example: a row of 2×500 with Dom_ID_Noe 666 and a row of 1×300 of another kind
                // give JamKala 1000, JamCost 300 and JamBedehkar 1300.
                view.JamBedehkar = view.JamKala + view.JamCost;
                return view;
            }).ToList();
        }
    }
}
