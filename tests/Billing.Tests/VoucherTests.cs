/*
 * Drives the billing forms the way a user would, clicking their voucher buttons while Dialogs
 * answers each modal message in turn. Each test then reads the Vouchers table through a fresh
 * context to see what the clicks saved or removed. Each test seeds its own records through the
 * business-layer Add calls, shows a form and reaches its private toolbar or code control by field
 * name. The steps given to Dialogs must follow the order in which the clicks open dialogs, and
 * assertions read Seen by that same order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Resource;
using ALSARIA.Static;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.UserControls;
using Xunit;

namespace Billing.Tests
{
    public class VoucherTests : TestBase
    {
        /// <summary>
        /// Yes accepts a confirmation and Ok dismisses a message; each dialog uses up one step.
        /// </summary>
        static readonly Action<Form> Ok = Dialogs.Answer(DialogResult.OK), Yes = Dialogs.Answer(DialogResult.Yes);

        public VoucherTests()
        {
            // The base constructor has already pointed the connection string at this test's file,
            // so the database is created there and the admin is signed in before any form opens.
            Start();
        }

        static int SavedBill()
        {
            using (var db = Global.GetDB())
            {
                // Uses the first finance cycle, organization and contract of the seeded database;
                // the first test checks that the voucher takes this Tarikh.
                var bill = new ALSARIA.Entity.Billing { FC_ID = db.Finance_Cycles.First().ID, Pro_ID_VahedMali = db.Organizations.First().ID, Con_ID = db.Contracts.First().ID, Tarikh = 14050101, Dom_ID_Type = (int)Enums.BillingMonthlyNeorder, Dom_ID_Status = (int)Enums.BillingMonthlyStatePreperation };
                new BillingBll(UserStatic.CurrentUser).Add(bill, new System.Collections.Generic.List<BillingItem> { new BillingItem { Title = "ردیف", Quantity = 1, QuantityConfirm = 1, Price = 10, PriceConfirm = 10, Dom_ID_RowType = (int)Enums.BillingItemRowTypeCost } }, null, db);
                return bill.ID;
            }
        }

        static Bargeh SavedCostBill(int code)
        {
            using (var db = Global.GetDB())
            {
                var bargeh = new Bargeh { Code = code, FC_ID = db.Finance_Cycles.First().ID, Pro_ID_VahedMali = db.Organizations.First().ID, Con_ID = db.Contracts.First().ID, Tarikh = 14050101 };
                // One detail row; the returned entity carries the ID that the voucher's Ref_ID
                // must match.
                new CostBillBll(UserStatic.CurrentUser).Add(bargeh, new System.Collections.Generic.List<BargehDetail> { new BargehDetail { Title = "حمل", Tedad = 1, Mablagh = 100 } }, db);
                return bargeh;
            }
        }

        static Voucher[] Vouchers()
        {
            // A new context sees what the forms committed.
            using (var db = Global.GetDB())
                return db.Vouchers.ToArray();
        }

        [Fact]
        public void Bill_entry_issues_the_voucher_of_a_saved_bill_once_and_prints_and_views_it()
        {
            int id = SavedBill();
            // With no saved record, the issue button must open no dialog.
            var unsaved = Show(new frmBillingAdd(false, 0));
            using (var d = new Dialogs())
            {
                Field<ucAutoCodeProperty>(unsaved, "ucAutoCode").OtherButtons[0].PerformClick();
                Assert.Empty(d.Seen);
            }
            var edit = Show(new frmBillingAdd(true, id));
            var buttons = Field<ucAutoCodeProperty>(edit, "ucAutoCode").OtherButtons;
            string view;
            // The first issue asks (Yes), then reports (Ok); the second asks and then reports that
            // a voucher was already issued (Seen[3]); the view button's message is Seen[4].
            using (var d = new Dialogs(Yes, Ok, Yes, Ok, Ok))
            {
                buttons[0].PerformClick();
                buttons[0].PerformClick();
                buttons[2].PerformClick();
                Assert.Contains("قبلاً سند حسابداری صادر شده است", d.Seen[3]);
                view = d.Seen[4];
            }
            var voucher = Vouchers().Single();
            Assert.Equal(((int)SystemsType.Billing, id, 14050101), (voucher.Marja, voucher.Ref_ID, voucher.Tarikh));
            Assert.Contains("شماره سند: " + voucher.ID, view);

            // the print button shows the voucher and leaves it in place
            using (var d = new Dialogs(Ok))
            {
                // Print opens the same message as view and adds no voucher.
                buttons[1].PerformClick();
                Assert.Equal(view, d.Seen.Single());
            }
            Assert.Single(Vouchers());
        }

        [Fact]
        public void Billing_list_reads_the_hidden_row_code_as_zero_and_finds_the_voucher_by_its_number()
        {
            int id = SavedBill();
            var list = Show(new frmBillingView(false));
            var toolbar = Field<ucToolbarProperty>(list, "toolbar");
            // Although a bill is saved, issuing from the list reports no bill found, and removing
            // or viewing report that nothing was issued for this record.
            using (var d = new Dialogs(Ok, Ok, Ok))
            {
                toolbar.Button(ButtonType.Issue).PerformClick();
                toolbar.Button(ButtonType.DeleteIssue).PerformClick();
                toolbar.Button(ButtonType.ViewIssue).PerformClick();
                Assert.Contains("صورتحساب برای صدور سند پیدا نشد", d.Seen[0]);
                Assert.All(d.Seen.Skip(1), a => Assert.Contains("سند حسابداری برای این رکورد صادر نشده است", a));
            }
            Assert.Empty(Vouchers());

            // The voucher is issued through the entry form instead; Refresh then reloads the list
            // so its rows see it.
            using (new Dialogs(Yes, Ok))
                Field<ucAutoCodeProperty>(Show(new frmBillingAdd(true, id)), "ucAutoCode").OtherButtons[0].PerformClick();
            toolbar.Button(ButtonType.Refresh).PerformClick();
            var voucher = Vouchers().Single();
            // View shows the voucher number; delete asks once and, answered Yes, removes the
            // voucher.
            using (var d = new Dialogs(Ok, Yes))
            {
                toolbar.Button(ButtonType.ViewIssue).PerformClick();
                toolbar.Button(ButtonType.DeleteIssue).PerformClick();
                Assert.Contains("شماره سند: " + voucher.ID, d.Seen[0]);
            }
            Assert.Empty(Vouchers());
        }

        [Fact]
        public void Cost_bill_list_issues_the_voucher_of_the_current_row_which_then_blocks_deleting_the_cost_bill()
        {
            var bargeh = SavedCostBill(5);
            var list = Show(new frmCostBillList());
            var grid = Field<ucGridJanusProperty>(list, "ucGridJanusProperty1");
            var toolbar = Field<ucToolbarProperty>(list, "ucToolbarProperty1");
            Func<CostBillView> row = () => grid.GetDataRows<CostBillView>().SingleOrDefault();
            // The grid fills after the form shows, so wait up to three seconds for the single row.
            Pump(() => row() != null);
            using (var d = new Dialogs(Ok, Ok))
            {
                toolbar.Button(ButtonType.CirculationDaily_Future).PerformClick();
                toolbar.Button(ButtonType.CirculationDaily_All).PerformClick();
                // With no voucher yet, Future and All both report that no bill was detected.
                Assert.All(d.Seen, a => Assert.Contains(VoucherView.BillNotDetected, a));
            }
            using (new Dialogs(Yes, Ok))
                toolbar.Button(ButtonType.CirculationDaily_Today).PerformClick();
            // After Today issues the voucher, wait for the row to reload with Vaziat 102 and the
            // voucher ID in SerialHesabdariRelated.
            Pump(() => row().Vaziat == 102);
            var voucher = Vouchers().Single();
            Assert.Equal((bargeh.ID, voucher.ID, 102), (voucher.Ref_ID, row().SerialHesabdariRelated, row().Vaziat));
            using (var d = new Dialogs(Ok, Ok))
            {
                // While the voucher exists, Delete is refused with the SanadGhateeShodeh message,
                // and All shows the voucher number.
                toolbar.Button(ButtonType.Delete).PerformClick();
                toolbar.Button(ButtonType.CirculationDaily_All).PerformClick();
                Assert.Contains(FarsiMessages.SanadGhateeShodeh, d.Seen[0]);
                Assert.Contains("شماره سند: " + voucher.ID, d.Seen[1]);
            }
            // Future, answered Yes, removes the voucher; Vaziat returns to 0 and the cost bill
            // stays.
            using (new Dialogs(Yes))
                toolbar.Button(ButtonType.CirculationDaily_Future).PerformClick();
            Pump(() => row().Vaziat == 0);
            Assert.Empty(Vouchers());
            using (var db = Global.GetDB())
                Assert.Single(db.Bargehs);
        }

        [Fact]
        public void Voucher_buttons_show_only_for_active_systems()
        {
            // The base constructor resets this setting for every test. With only Billing active,
            // the entry form keeps three extra buttons, while the lists lack Options and
            // CirculationDaily.
            SettingStatic.ActiveSystems = "Billing";
            var edit = Show(new frmBillingAdd(true, SavedBill()));
            Assert.Equal(3, Field<ucAutoCodeProperty>(edit, "ucAutoCode").OtherButtons.Count);
            Assert.Null(Field<ucToolbarProperty>(Show(new frmBillingView(false)), "toolbar").Button(ButtonType.Options));
            Assert.Null(Field<ucToolbarProperty>(Show(new frmCostBillList()), "ucToolbarProperty1").Button(ButtonType.CirculationDaily));

            // Without Billing, the entry form has no extra buttons, although Finance and
            // CirculationDaily are active.
            SettingStatic.ActiveSystems = "Finance,CirculationDaily";
            Assert.Empty(Field<ucAutoCodeProperty>(Show(new frmBillingAdd(true, SavedBill())), "ucAutoCode").OtherButtons);
        }
    }
}
