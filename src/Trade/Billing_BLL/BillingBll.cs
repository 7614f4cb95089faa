/*
 * Saves, loads, deletes and lists billings with their items and properties. Add and Update return
 * false, with the reason in LastOperationResult, when a code clashes. Both write the header first
 * and then call AddRows, which re-creates items one save at a time so their IDs keep entry order;
 * GetByID sorts items by that ID. GetAllView skips the context and runs its own parameterized SQL
 * on the given connection. The voucher methods key on Marja Billing and the billing ID, the same
 * pair GeneralMeyhod.Issue checks for duplicates.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Trade.Base_BLL.Models;
using ALSARIA.Trade.Billing_BLL.Models;
using Microsoft.EntityFrameworkCore;

namespace ALSARIA.Trade.Billing_BLL
{
    public class BillingBll
    {
        readonly Karbar _user;

        public BillingBll(Karbar user)
        {
            _user = user;
        }

        /// <summary>علت رد آخرین عملیات</summary>
        public string LastOperationResult { get; private set; }

        public ALSARIA.Entity.Billing GetByID(int id, HesabdariDBDataContext db)
        {
            var billing = db.Billings.Include(a => a.BillingItems).Include(a => a.BillingProperties).FirstOrDefault(a => a.ID == id);
            // Items are sorted by ID after loading, which is the order AddRows saved them in.
            if (billing != null)
                billing.BillingItems = billing.BillingItems.OrderBy(a => a.ID).ToList();
            return billing;
        }

        /// <summary>
        /// ثبت صورتحساب با اقلام و ضرایب آن؛ شماره صفر شماره بعدی دوره مالی را می گیرد
        /// </summary>
        public bool Add(ALSARIA.Entity.Billing billing, List<BillingItem> items, List<BillingProperty> properties, HesabdariDBDataContext db)
        {
            // Code 0 takes the cycle's highest code plus one: codes 1, 2 and 5 give 6, and an
            // empty cycle gives 1. The nullable cast keeps Max from failing when there are no
            // rows.
            if (billing.Code == 0)
                billing.Code = (db.Billings.Where(a => a.FC_ID == billing.FC_ID).Max(a => (int?)a.Code) ?? 0) + 1;
            // The check runs after numbering, so a code given by the caller is tested the same
            // way.
            if (!CheckCode(billing, db))
                return false;
            // Zero lets the database generate the key.
            billing.ID = 0;
            // Mat_ID counts across all billings, not per finance cycle.
            billing.Mat_ID = (db.Billings.Max(a => (long?)a.Mat_ID) ?? 0) + 1;
            billing.Guid = System.Guid.NewGuid().ToString();
            billing.Kar_ID = _user?.ID ?? 0;
            db.Billings.Add(billing);
            // Saved before AddRows because the rows need the new billing.ID.
            db.SaveChanges();
            AddRows(billing.ID, items, properties, db);
            return true;
        }

        /// <summary>
        /// ویرایش سرصورتحساب؛ اقلام و ضرایب ذخیره شده با فهرست های داده شده جایگزین می شوند
        /// </summary>
        public bool Update(ALSARIA.Entity.Billing billing, List<BillingItem> items, List<BillingProperty> properties, HesabdariDBDataContext db)
        {
            var stored = db.Billings.Find(billing.ID);
            if (stored == null)
            {
                LastOperationResult = "صورتحساب برای ویرایش پیدا نشد";
                return false;
            }
            if (!CheckCode(billing, db))
                return false;
            // SetValues copies every scalar value of the passed billing onto the tracked row, so
            // Kar_ID is first reset to the stored creator. All other fields, Guid and Mat_ID
            // included, come from the caller.
            billing.Kar_ID = stored.Kar_ID;
            db.Entry(stored).CurrentValues.SetValues(billing);
            // Old items and properties are removed in the same save as the header. AddRows then
            // writes the given lists again with new IDs.
            db.BillingItems.RemoveRange(db.BillingItems.Where(a => a.Bil_ID == billing.ID));
            db.BillingProperties.RemoveRange(db.BillingProperties.Where(a => a.Bil_ID == billing.ID));
            db.SaveChanges();
            AddRows(billing.ID, items, properties, db);
            return true;
        }

        bool CheckCode(ALSARIA.Entity.Billing billing, HesabdariDBDataContext db)
        {
            // The billing's own ID is excluded, so an update that keeps its code passes.
            if (db.Billings.Any(a => a.FC_ID == billing.FC_ID && a.Code == billing.Code && a.ID != billing.ID))
            {
                LastOperationResult = "شماره صورتحساب " + billing.Code + " در این دوره مالی تکراری است";
                return false;
            }
            return true;
        }

        void AddRows(int billingId, List<BillingItem> items, List<BillingProperty> properties, HesabdariDBDataContext db)
        {
            foreach (var item in items)
            {
                // The clone is what gets added, with ID reset and Bil_ID set, so the objects in
                // items are not themselves attached.
                var row = item.Clone();
                row.ID = 0;
                row.Bil_ID = billingId;
                db.BillingItems.Add(row);
                // one at a time, so that the rows keep the bill's order
                db.SaveChanges();
            }
            // A null properties list counts as empty. Only Pro_ID, Dom_ID, Quantity and Price are
            // copied, and each row's type is set to BillingPropertyTypeProperty (2030).
            foreach (var property in properties ?? new List<BillingProperty>())
            {
                db.BillingProperties.Add(new BillingProperty { Bil_ID = billingId, Pro_ID = property.Pro_ID, Dom_ID = property.Dom_ID, Quantity = property.Quantity, Price = property.Price, Dom_ID_RowType = (int)Enums.Enums.BillingPropertyTypeProperty });
            }
            // One save writes all the property rows.
            db.SaveChanges();
        }

        public bool Delete(int id, HesabdariDBDataContext db)
        {
            var billing = db.Billings.Find(id);
            if (billing == null)
            {
                LastOperationResult = "صورتحساب برای حذف پیدا نشد";
                return false;
            }
            // Child rows are removed together with the header in one SaveChanges.
            db.BillingItems.RemoveRange(db.BillingItems.Where(a => a.Bil_ID == id));
            db.BillingProperties.RemoveRange(db.BillingProperties.Where(a => a.Bil_ID == id));
            db.Billings.Remove(billing);
            db.SaveChanges();
            return true;
        }

        /// <summary>برگشت صورتحساب تائید شده به وضعیت در حال تهیه</summary>
        public bool FinalizeBackBilling(int id, HesabdariDBDataContext db)
        {
            // A missing billing throws here, whereas Delete and Update return false. The current
            // status is not checked, and the confirm date is reset to 0.
            var billing = db.Billings.Find(id) ?? throw new Exception("صورتحساب پیدا نشد");
            billing.Dom_ID_Status = (int)Enums.Enums.BillingMonthlyStatePreperation;
            billing.TarikhConfirm = 0;
            db.SaveChanges();
            return true;
        }

        /// <summary>
        /// Only gathers values and writes nothing; the voucher time is the current clock time.
        /// </summary>
        public VoucherIssueParams VoucherIssue(int id, HesabdariDBDataContext db)
        {
            var billing = db.Billings.Find(id) ?? throw new Exception("صورتحساب برای صدور سند پیدا نشد");
            return new VoucherIssueParams
            {
                Marja = (int)SystemsType.Billing,
                PatternType = billing.Dom_ID_Type,
                NoeSanad = billing.Dom_ID_Status,
                FcId = billing.FC_ID,
                OrgId = billing.Pro_ID_VahedMali,
                VoucherDate = billing.Tarikh,
                VoucherTime = DateTime.Now.ToString("HH:mm"),
            };
        }

        public Voucher GetVoucher(int billingId, HesabdariDBDataContext db)
        {
            // Null when no voucher was issued for the billing.
            return db.Vouchers.FirstOrDefault(a => a.Marja == (int)SystemsType.Billing && a.Ref_ID == billingId);
        }

        public List<ContractItemsSelector> GetContractItems(int conId, HesabdariDBDataContext db)
        {
            var contract = db.Contracts.Find(conId);
            // The contract is read once for its Code, which is 0 when it is not found; SectionCode
            // goes into MomentConstructionCode.
            return db.ContractItems.Where(a => a.Con_ID == conId).OrderBy(a => a.ID).AsEnumerable().Select(a => new ContractItemsSelector
            {
                CI_ID = a.ID,
                Dom_ID_Service = a.Dom_ID_Service,
                Reference_ID = a.Reference_ID,
                Title = a.Title,
                Quantity = a.Quantity,
                Price = a.Price,
                ContractCode = contract?.Code ?? 0,
                ProjectCode = a.ProjectCode,
                MomentConstructionCode = a.SectionCode,
            }).ToList();
        }

        /// <summary>
        /// فهرست صورتحساب ها؛ فهرست خالی یا فقط صفر و تاریخ صفر محدودیتی ایجاد نمی کنند
        /// </summary>
        public List<BillingView> GetAllView(List<int> financeCycles, List<int> organizations, List<int> users, List<int> statuses, int fromDate, int toDate, DbConnection cnn)
        {
            using (var cmd = cnn.CreateCommand())
            {
                var where = new List<string>();
                AddFilter(cmd, where, "b.FC_ID", financeCycles);
                AddFilter(cmd, where, "b.Pro_ID_VahedMali", organizations);
                AddFilter(cmd, where, "b.Kar_ID", users);
                AddFilter(cmd, where, "b.Dom_ID_Status", statuses);
                // A date of 0 or less leaves that side of the range open.
                if (fromDate > 0)
                {
                    where.Add("b.Tarikh >= @FromDate");
                    AddParameter(cmd, "@FromDate", fromDate);
                }
                if (toDate > 0)
                {
                    where.Add("b.Tarikh <= @ToDate");
                    AddParameter(cmd, "@ToDate", toDate);
                }
                // The column order fixes the reader indexes below: 7 is the items total and 9 the
                // lowest voucher ID. SQLite's TOTAL returns 0.0 for a billing with no items, so
                // GetDouble never sees NULL; a missing voucher gives NULL, which is read as 0.
                cmd.CommandText = "SELECT b.ID, b.Code, b.Tarikh, f.Title, o.Title, c.Title, d.Title, " +
                    "(SELECT TOTAL(i.QuantityConfirm * i.PriceConfirm) FROM BillingItems i WHERE i.Bil_ID = b.ID), b.Description, " +
                    "(SELECT MIN(v.ID) FROM Vouchers v WHERE v.Marja = @Marja AND v.Ref_ID = b.ID) " +
                    "FROM Billings b LEFT JOIN Finance_Cycles f ON f.ID = b.FC_ID LEFT JOIN Organizations o ON o.ID = b.Pro_ID_VahedMali " +
                    "LEFT JOIN Contracts c ON c.ID = b.Con_ID LEFT JOIN Domains d ON d.ID = b.Dom_ID_Status" +
                    (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY b.Tarikh, b.Code";
                // @Marja binds the Billing system code for the voucher subquery.
                AddParameter(cmd, "@Marja", (int)SystemsType.Billing);
                var list = new List<BillingView>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(new BillingView
                        {
                            ID = reader.GetInt32(0),
                            Code = reader.GetInt32(1),
                            Tarikh = reader.GetInt32(2),
                            FinanceCycle = reader[3] as string,
                            Organization = reader[4] as string,
                            Contract = reader[5] as string,
                            Status = reader[6] as string,
                            TotalItems = Convert.ToDecimal(reader.GetDouble(7)),
                            Description = reader[8] as string,
                            SerialHesabdariRelated = reader.IsDBNull(9) ? 0 : reader.GetInt32(9),
                        });
                    }
                }
                return list;
            }
        }

        static void AddFilter(DbCommand cmd, List<string> where, string column, List<int> values)
        {
            // A null list, or one holding only zeros, adds no condition. A zero beside other
            // values is kept: [0, 5] gives IN (@p0, @p1) with 0 and 5.
            if (values == null || values.All(a => a == 0))
                return;
            var names = new List<string>();
            foreach (var value in values.Distinct())
            {
                // Names come from the running parameter count, so each filter continues the
                // numbering. FC_ID [3, 3, 4] gives @p0 and @p1 after Distinct, and the next filter
                // starts at @p2.
                var name = "@p" + cmd.Parameters.Count;
                AddParameter(cmd, name, value);
                names.Add(name);
            }
            where.Add(column + " IN (" + string.Join(", ", names) + ")");
        }

        static void AddParameter(DbCommand cmd, string name, object value)
        {
            var p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value;
            cmd.Parameters.Add(p);
        }
    }
}
