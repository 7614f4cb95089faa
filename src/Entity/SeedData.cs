/*
 * Fills an empty database with its first-start rows through one context, in the order the foreign
 * keys need. It writes users, then domain rows, finance cycles, organizations, goods and detail
 * accounts, other properties, a contract with its items and properties, a second contract, and
 * report definitions. The local Save helper writes each row with its own SaveChanges, so generated
 * IDs exist before later rows read them. For example, worker.ID is used by property 4 and
 * contract.ID by every ContractItem. Domain rows take fixed IDs from the Enums values instead of
 * generated ones.
 */
using System.Collections.Generic;
using System.Linq;
using ALSARIA.Enums;
using ALSARIA.Utility;

namespace ALSARIA.Entity
{
    /// <summary>
    /// First-start data: the admin user, the domain rows Enums.Enums names, two finance cycles,
    /// two units, and the master data that other modules of the ERP own and these screens pick.
    /// </summary>
    static class SeedData
    {
        /// <summary>
        /// It reads no existing rows, so it assumes empty tables; a second run would try to insert
        /// the fixed Domain IDs again.
        /// </summary>
        public static void Fill(HesabdariDBDataContext db)
        {
            // one row at a time, so that the IDs follow the order in which the rows are listed
            void Save(params object[] rows)
            {
                foreach (var row in rows)
                {
                    // EF Core fills a generated key into the object at SaveChanges, so each row
                    // has its ID before the next one is added.
                    db.Add(row);
                    db.SaveChanges();
                }
            }

            // The first row has IsAdmin set, and Program.CreateMainForm signs in the first admin
            // it finds, so this row is the startup user.
            Save(new Karbar { UserName = "admin", Name = "مدیر سیستم", IsAdmin = true },
                                 new Karbar { UserName = "user1", Name = "کاربر حسابداری" });

            // Maps each domain row to its title and parent. A null parent marks a group header,
            // and children point to their header; for example, BillingMonthlyStateApproved (2012)
            // sits under BillingStatus (2010).
            var titles = new Dictionary<Enums.Enums, (string, Enums.Enums?)>
            {
                [Enums.Enums.BillingType] = ("نوع صورتحساب", null),
                [Enums.Enums.BillingMonthlyNeorder] = ("صورتحساب ماهانه", Enums.Enums.BillingType),
                [Enums.Enums.BillingStatus] = ("وضعیت صورتحساب", null),
                [Enums.Enums.BillingMonthlyStatePreperation] = ("در حال تهیه", Enums.Enums.BillingStatus),
                [Enums.Enums.BillingMonthlyStateApproved] = ("تائید شده", Enums.Enums.BillingStatus),
                [Enums.Enums.ContractNeshanExtraOrDiscounts] = ("اضافات و کسورات", null),
                [Enums.Enums.Const_Jam] = ("اضافات", Enums.Enums.ContractNeshanExtraOrDiscounts),
                [Enums.Enums.Const_MajmooeKosoratDak] = ("کسورات", Enums.Enums.ContractNeshanExtraOrDiscounts),
                [Enums.Enums.BillingPropertyTypeProperty] = ("ضریب صورتحساب", null),
                [Enums.Enums.BillingItemRowTypeItem] = ("کالا", null),
                [Enums.Enums.BillingItemRowTypePrsonnel] = ("پرسنل", null),
                [Enums.Enums.BillingItemRowTypeCost] = ("هزینه", null),
                [Enums.Enums.ContractItemTypeMaterial] = ("مصالح", null),
                [Enums.Enums.ContractItemeTypePostItem] = ("پست سازمانی", null),
            };
            // AddRange only stages these rows; the SaveChanges for the first finance cycle writes
            // them. The nullable enum cast turns a null parent into a null Dom_ID.
            db.Domains.AddRange(titles.Select(a => new Domain { ID = (int)a.Key, Title = a.Value.Item1, Dom_ID = (int?)a.Value.Item2 }));

            // Integer division by 10000 drops the last four digits of NowInt and keeps its leading
            // year part. The two cycles are that year and the next, coded by the year numbers.
            int year = PersianNowDate.NowInt() / 10000;
            Save(new Finance_Cycle { Code = year, Title = "سال مالی " + year },
                                       new Finance_Cycle { Code = year + 1, Title = "سال مالی " + (year + 1) });
            Save(new Organization { Code = 1, Title = "واحد مرکزی" },
                                      new Organization { Code = 2, Title = "واحد شعبه" });

            var kalas = new[] { new Kala { Code = "1001", Name = "سیمان" }, new Kala { Code = "1002", Name = "میلگرد" }, new Kala { Code = "1003", Name = "آجر" } };
            Save(kalas);
            // Kept in variables because their generated IDs are read later: worker's ID goes into
            // property 4 and into the third contract item.
            var contractor = new HesabhayeTafsili { Code = 101, Title = "شرکت پیمانکاری البرز", NoeHesab = (int)NoeHesab.MoshtariGharardad };
            var worker = new HesabhayeTafsili { Code = 102, Title = "علی رضایی", NoeHesab = (int)NoeHesab.Modir };
            Save(contractor, worker,
                new HesabhayeTafsili { Code = 103, Title = "گروه مشتریان", NoeHesab = (int)NoeHesab.GroupeTafsiliMoshtara },
                new HesabhayeTafsili { Code = 201, Title = "خدمات حمل و نقل", NoeHesab = (int)NoeHesab.GroupeTafsiliModir });
            db.SaveChanges();

            // Tax and insurance use Noe All (7), so a flag test with any single NoeRadifProperties
            // value matches them. Dom_ID_Detail ties tax to the additions row and insurance to the
            // deductions row.
            var tax = new OtherProperty { Code = 1, Title = "مالیات بر ارزش افزوده", Dom_ID_Detail = (int)Enums.Enums.Const_Jam, Percent = 9, Noe = (int)NoeRadifProperties.All };
            var insurance = new OtherProperty { Code = 2, Title = "بیمه", Dom_ID_Detail = (int)Enums.Enums.Const_MajmooeKosoratDak, Percent = 5, Noe = (int)NoeRadifProperties.All };
            // The fourth property has a price instead of a percent and is bound to the worker's
            // account with Noe fCommand (4) only. OtherPropertyBll.GetByTaf_ID finds it with mask
            // fCommand but not with ContractPropotiesRadif, because 4 & 1 = 0.
            Save(tax, insurance,
                new OtherProperty { Code = 3, Title = "حسن انجام کار", Dom_ID_Detail = (int)Enums.Enums.Const_MajmooeKosoratDak, Percent = 10, Noe = (int)NoeRadifProperties.All },
                new OtherProperty { Code = 4, Title = "دستمزد روزانه", Price = 500000, Taf_ID = worker.ID, Noe = (int)NoeRadifProperties.fCommand });

            // Saved on its own first, because every ContractItem and ContractProperty below reads
            // contract.ID.
            var contract = new Contract { Code = 1, Title = "قرارداد احداث ساختمان" };
            Save(contract);
            // Reference_ID holds kalas[i].ID or worker.ID, and Dom_ID_Service tells which one. For
            // example, the first item totals 10 × 150000 = 1500000.
            Save(

                new ContractItem { Con_ID = contract.ID, Dom_ID_Service = (int)Enums.Enums.ContractItemTypeMaterial, Reference_ID = kalas[0].ID, Title = kalas[0].Name, Quantity = 10, Price = 150000, ProjectCode = "P-01", SectionCode = "S-01" },
                new ContractItem { Con_ID = contract.ID, Dom_ID_Service = (int)Enums.Enums.ContractItemTypeMaterial, Reference_ID = kalas[1].ID, Title = kalas[1].Name, Quantity = 5, Price = 300000, ProjectCode = "P-01", SectionCode = "S-02" },
                new ContractItem { Con_ID = contract.ID, Dom_ID_Service = (int)Enums.Enums.ContractItemeTypePostItem, Reference_ID = worker.ID, Title = worker.Title, Quantity = 2, Price = 500000, ProjectCode = "P-01", SectionCode = "S-03" });
            // Each row links the contract to a seeded OtherProperty and repeats its percent as
            // Value: 9 for tax, 5 for insurance.
            Save(
                new ContractProperty { Con_ID = contract.ID, Pro_ID = tax.ID, Dom_ID = (int)Enums.Enums.ContractNeshanExtraOrDiscounts, Value = 9 },
                new ContractProperty { Con_ID = contract.ID, Pro_ID = insurance.ID, Dom_ID = (int)Enums.Enums.ContractNeshanExtraOrDiscounts, Value = 5 });
            // A second contract with no items or properties.
            Save(new Contract { Code = 2, Title = "قرارداد خدمات نگهداری" });

            // Only the Billing report has SqlText. FrmReportPreview binds its @ID from a LstParam
            // entry keyed ID; the two list reports have no SQL and preview only their parameters
            // and details.
            Save(
                new Report { ReportType = (int)ReportType.Billing, Title = "چاپ صورتحساب", SqlText = "SELECT b.Code AS [شماره], b.Tarikh AS [تاریخ], i.Title AS [شرح], i.QuantityConfirm AS [تعداد], i.PriceConfirm AS [مبلغ] FROM Billings b JOIN BillingItems i ON i.Bil_ID = b.ID WHERE b.ID = @ID" },
                new Report { ReportType = (int)ReportType.Billing_Billing, Title = "فهرست صورتحساب ها" },
                new Report { ReportType = (int)ReportType.CostBill, Title = "فهرست قبض های بررسی" });
        }
    }
}
