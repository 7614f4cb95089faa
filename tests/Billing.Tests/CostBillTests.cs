/*
 * Exercises cost bills (Bargeh with BargehDetail lines) through CostBillBll and through the list,
 * bill and line-dialog forms. Helpers look up goods, detail accounts and cycles by code, build
 * goods or free lines, and store bills under an admin or non-admin user. ThreeBills gives a fixed
 * set of bills across this year and next. The list loads its grid in the background, so each
 * opening and each F5 is followed by Loaded before any rows are read. Every test calls Start
 * first, and dialog handlers are listed in the order the dialogs open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.Resource;
using ALSARIA.Static;
using ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.Trade.Control;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Billing.Tests
{
    // Cost bills: the list, the bill form and the line dialog, driven as the program joins them.
    public class CostBillTests : TestBase
    {
        /// <summary>
        /// Dividing the integer date by 10000 leaves the year, which is the code CycleId matches
        /// against finance cycles.
        /// </summary>
        static readonly int Y = PersianNowDate.NowInt() / 10000;
        /// <summary>
        /// Handlers that only answer a message box with OK or with Yes.
        /// </summary>
        static readonly Action<Form> Ok = Dialogs.Answer(DialogResult.OK), Yes = Dialogs.Answer(DialogResult.Yes);

        static T F<T>(object o, string name) => Field<T>(o, name);
        /// <summary>
        /// Runs one read on a new context and disposes it afterwards, so each result must be fully
        /// read inside the delegate.
        /// </summary>
        static T Db<T>(Func<HesabdariDBDataContext, T> read) { using (var db = Global.GetDB()) return read(db); }
        static int KalaId(string code) => Db(db => db.Kalas.Single(a => a.Code == code).ID);
        static int TafId(int code) => Db(db => db.HesabhayeTafsilis.Single(a => a.Code == code).ID);
        static int CycleId(int year) => Db(db => db.Finance_Cycles.Single(a => a.Code == year).ID);
        /// <summary>
        /// The whole list is read before Last, which gives the bill with the highest ID together
        /// with its lines.
        /// </summary>
        static Bargeh Stored() => Db(db => db.Bargehs.Include(a => a.BargehDetails).OrderBy(a => a.ID).ToList()).Last();
        /// <summary>
        /// A goods line carries Dom_ID_Noe 666 and the goods' ID; a free line has only a title, a
        /// count and an amount.
        /// </summary>
        static BargehDetail Goods(string kala, decimal n, decimal price) => new BargehDetail { Dom_ID_Noe = 666, Kal_ID = KalaId(kala), Tedad = n, Mablagh = price };
        static BargehDetail Free(string title, decimal n, decimal price) => new BargehDetail { Title = title, Tedad = n, Mablagh = price };

        // Stores a cost bill through the BLL (code 0: the next of its cycle); returns its ID.
        static int Bill(int year, int monthDay, bool byAdmin, params BargehDetail[] lines) => Db(db =>
        {
            // Unit 1, contract 1 and the customer with detail code 101 are fixed. Tarikh is year ×
            // 10000 + monthDay; for example, year 1404 with 110 gives 14040110.
            var bill = new Bargeh { FC_ID = CycleId(year), Tarikh = year * 10000 + monthDay, Pro_ID_VahedMali = 1, Con_ID = 1, Taf_ID_Moshtari = TafId(101) };
            // The first user whose IsAdmin equals byAdmin becomes the owner of the bill.
            Assert.True(new CostBillBll(db.Karbaran.First(a => a.IsAdmin == byAdmin)).Add(bill, lines.ToList(), db));
            return bill.ID;
        });

        // A: this year, admin, goods 1000 + other 300 (code 1); B: this year, user1, goods 5000 (code 2); C: next year, other 700 (code 1)
        static int[] ThreeBills() => new[]
        {
            Bill(Y, 110, true, Goods("1001", 2, 500), Free("haml", 1, 300)),
            Bill(Y, 520, false, Goods("1002", 1, 5000)),
            Bill(Y + 1, 203, true, Free("bimeh", 1, 700)),
        };

        /// <summary>
        /// Matches the single private method whose name ends in _KeyDown, whatever the type is
        /// named; Single throws when there are none or several.
        /// </summary>
        static void Key(Form f, Keys key) => f.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
            .Single(m => m.Name.EndsWith("_KeyDown")).Invoke(f, new object[] { f, new KeyEventArgs(key) });
        static void Press(Form f, string toolbar, ButtonType type) => F<ucToolbarProperty>(f, toolbar).Button(type).PerformClick();
        static void Text(Form f, string box, string text) => F<TextBox>(f, box).Text = text;
        static void Check(Form f, string box, bool on) => F<CheckBox>(f, box).Checked = on;
        static void SaveLine(Form f) => Press(f, "ucToolbar", ButtonType.Save);
        static void LineBar(Form f, ButtonType type) => Press(f, "ctlToolBar2", type);
        static ucTafsiliProperty Customer(Form f) => F<ucTafsiliProperty>(f, "ctlTafsiliMoshtari");
        static ucAutoCodeProperty AutoCode(Form f) => F<ucAutoCodeProperty>(f, "ctlAutoCode");
        static ucGridJanusProperty ListGrid(Form l) => F<ucGridJanusProperty>(l, "ucGridJanusProperty1");

        /// <summary>
        /// The rows bound to the list grid, in display order.
        /// </summary>
        static List<CostBillView> Shown(Form l) => ListGrid(l).GetDataRows<CostBillView>();
        static List<int> Rows(Form l) => Shown(l).Select(a => a.ID).ToList();
        /// <summary>
        /// The load counts as finished once the refresh button is enabled again and the grid has a
        /// data source.
        /// </summary>
        static void Loaded(Form l) => Pump(() => F<ucToolbarProperty>(l, "ucToolbarProperty1").Button(ButtonType.RefreshTaza).Enabled && ListGrid(l).DataSource != null);
        static frmCostBillList OpenList() { var l = Show(new frmCostBillList()); Loaded(l); return l; }
        /// <summary>
        /// F5 starts a background reload, so Loaded must follow before rows are read.
        /// </summary>
        static void Refresh(Form l) { Key(l, Keys.F5); Loaded(l); }

        // Fills and saves the line dialog: a goods row for a goods code, else a free row of that title.
        static Action<Form> Line(string kalaOrTitle, string n, string price, int khadamat = 0, string sharh = "") => f =>
        {
            // A leading digit marks a goods code such as 1001; any other text is a free title such
            // as haml.
            bool goods = char.IsDigit(kalaOrTitle[0]);
            F<RadioButton>(f, goods ? "rdbKala" : "rdbOther").Checked = true;
            if (goods) F<ucKalaProperty>(f, "iucKala").SetKala(KalaId(kalaOrTitle));
            else Text(f, "txtTitle", kalaOrTitle);
            Text(f, "txtTedad", n);
            Text(f, "txtMablagh", price);
            // A service account is set only when its code is above 0.
            if (khadamat > 0) F<ucTafsiliProperty>(f, "iucKhadamat").SetTafsili(TafId(khadamat));
            Text(f, "txtSharheRadif", sharh);
            SaveLine(f);
        };

        [Fact]
        public void GetAllView_filters_by_cycles_and_dates_and_sums_the_lines()
        {
            Start();
            var ids = ThreeBills();
            using (var db = Global.GetDB())
            {
                var bll = new CostBillBll(UserStatic.CurrentUser);
                // Returns the IDs of one query in ascending order, so they can be compared with
                // ids.
                List<int> Ids(List<int> cycles, int from, int to) => bll.GetAllView(cycles, from, to, db).Select(a => a.ID).OrderBy(a => a).ToList();
                // A null cycle list with 0 dates, and a cycle list of just 0 with a wide range,
                // both return every bill.
                Assert.Equal(ids, Ids(null, 0, 0));
                Assert.Equal(ids, Ids(new List<int> { 0 }, 0, 200000000));
                Assert.Equal(new[] { ids[2] }, Ids(new List<int> { CycleId(Y + 1) }, 0, 0));
                // Both bounds are inclusive; only A, on day 110, falls between 101 and 131.
                Assert.Equal(new[] { ids[0] }, Ids(null, Y * 10000 + 101, Y * 10000 + 131));
                // A to-date of 0 leaves the end open, so B (day 520) and next year's C come back.
                Assert.Equal(new[] { ids[1], ids[2] }, Ids(null, Y * 10000 + 201, 0));

                var v = bll.GetAllView(null, 0, 0, db).OrderBy(a => a.ID).ToList();
                // Codes count within each cycle: A and B are 1 and 2 this year, and C is 1 next
                // year.
                Assert.Equal(new[] { 1, 2, 1 }, v.Select(a => a.Code));
                // A's goods total is 2 × 500 = 1000, plus 300 of other lines, for a debit of 1300;
                // with no voucher, the status and the voucher serial are 0.
                Assert.Equal((1000m, 300m, 1300m, 0, 0), (v[0].JamKala, v[0].JamCost, v[0].JamBedehkar, v[0].Vaziat, v[0].SerialHesabdariRelated));
                Assert.Equal((0m, 700m, 700m), (v[2].JamKala, v[2].JamCost, v[2].JamBedehkar));
                // B was stored under the non-admin user.
                Assert.Equal(db.Karbaran.Single(a => !a.IsAdmin).ID, v[1].CodeKarbar);
            }
        }

        [Fact]
        public void List_filters_by_cycle_date_goods_and_user_and_sorts_by_IsNozooli()
        {
            Start();
            var ids = ThreeBills();
            var list = OpenList();
            // Without IsNozooli the rows come in ascending code order, 1, 1, 2; setting it
            // reverses this to 2, 1, 1.
            Assert.Equal(new[] { 1, 1, 2 }, Shown(list).Select(a => a.Code));
            var cycles = F<ucFinance_Cycle_CheckedListBox>(list, "ucNoeHesabdari");
            cycles.CheckedItemsInt = new List<int> { CycleId(Y + 1) };
            Refresh(list);
            Assert.Equal(new[] { ids[2] }, Rows(list));
            // An empty checked list clears the cycle filter for the checks that follow.
            cycles.CheckedItemsInt = new List<int>();

            Check(list, "chkDate", true);
            F<ucDate>(list, "ucDateFrom").SetIntegerDate(Y * 10000 + 101);
            F<ucDate>(list, "ucDateTo").SetIntegerDate(Y * 10000 + 131);
            Refresh(list);
            Assert.Equal(new[] { ids[0] }, Rows(list));
            Check(list, "chkDate", false);
            Refresh(list);

            // goods amount: the minimum always applies, the maximum only above zero
            Check(list, "chkKala", true);
            // A minimum of 1,000, typed with a separator, keeps A (1000) and B (5000) and drops C
            // (0); the rows change as soon as the text changes, without F5.
            Text(list, "txtMahdoodiyatKala", "1,000");
            Assert.Equal(new[] { ids[0], ids[1] }, Rows(list));
            // A maximum of 4000 drops B at 5000.
            Text(list, "txtKala", "4000");
            Assert.Equal(new[] { ids[0] }, Rows(list));
            Check(list, "chkKala", false);

            var users = F<ucKarbaranProperty>(list, "ucKarbaranProperty1");
            users.SelectedValue = Db(db => db.Karbaran.Single(a => !a.IsAdmin).ID);
            Refresh(list);
            Assert.Equal(new[] { ids[1] }, Rows(list));
            // Index 0 clears the user choice, so all three bills are shown before the sort check.
            users.SelectedIndex = 0;
            SettingStatic.IsNozooli = true;
            Refresh(list);
            Assert.Equal(new[] { 2, 1, 1 }, Shown(list).Select(a => a.Code));
        }

        [Fact]
        public void New_bill_adds_edits_removes_lines_and_grid_shows_them()
        {
            Start();
            var form = Show(new frmCostBillAdd(false));
            // A new bill starts on today's date, in this year's cycle, with the automatic code on.
            Assert.Equal((PersianNowDate.NowInt(), Y, true), (F<ucDate>(form, "ctlDate").GetIntegerDate(),
                F<ucFinance_CycleProperty>(form, "ctlFinance_Cycle").SelectedYear.Code, AutoCode(form).chkAutoCode.Checked));
            // The customer picker allows account kinds 1 to 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Customer(form).NoeHesabTafsiliList.Select(a => (int)a).OrderBy(a => a));

            var grid = F<ucGridJanusProperty>(form, "ucgrid");
            // Handlers in order: three line dialogs for the three Adds, one dialog for the Edit
            // that changes the count to 3, and Yes for the remove question.
            using (var d = new Dialogs(Line("1001", "2", "500", 201, "x"), Line("haml", "1", "300"), Line("junk", "1", "1"),
                       f => { Text(f, "txtTedad", "3"); SaveLine(f); }, Yes))
            {
                // The three Adds create goods 1001 with service 201 and note x, the free line
                // haml, and junk, which is removed later.
                for (int i = 0; i < 3; i++)
                    LineBar(form, ButtonType.Add);
                // The Edit changes row 0 to a count of 3, so its sum becomes 3 × 500 = 1500.
                grid.MoveToRowIndex(0);
                LineBar(form, ButtonType.Edit);
                grid.MoveToRowIndex(2);
                LineBar(form, ButtonType.Remove);
                Assert.Equal(5, d.Seen.Count);
            }
            var rows = grid.DG.Grid.Rows;
            var keys = new[] { "RowNumber", "Kal_Code", "Kal_Title", "Quantity", "Price", "Sum", "Description", "Taf_Code_Hazineh" };
            Assert.Equal(2, rows.Count);
            Assert.Equal(new object[] { 1, "1001", "سیمان", 3m, 500m, 1500m, "x", "201" }, keys.Select(k => rows[0].Cells[k].Value));
            // A free line shows an empty goods code, an empty note and an empty service code.
            Assert.Equal(new object[] { 2, "", "haml", 1m, 300m, 300m, "", "" }, keys.Select(k => rows[1].Cells[k].Value));
        }

        [Fact]
        public void Line_dialog_checks_goods_or_title_quantity_price_and_returns_the_line()
        {
            Start();
            var f = Show(new frmCostBillItemAdd(false));
            // The first four saves each stop at the next empty field and show one message; the
            // fifth, with the amount and service filled in, succeeds.
            using (var d = new Dialogs(Ok, Ok, Ok, Ok))
            {
                SaveLine(f);
                F<RadioButton>(f, "rdbOther").Checked = true;
                SaveLine(f);
                Text(f, "txtTitle", "haml");
                SaveLine(f);
                Text(f, "txtTedad", "2");
                SaveLine(f);
                // The amount accepts a thousands separator: 1,500 is read as 1500.
                Text(f, "txtMablagh", "1,500");
                F<ucTafsiliProperty>(f, "iucKhadamat").SetTafsili(TafId(201));
                SaveLine(f);
                Assert.Equal(4, d.Seen.Count);
                Assert.All(new[] { "کالا", "شرح ردیف", "تعداد", "مبلغ" }.Zip(d.Seen, (word, seen) => (word, seen)), a => Assert.Contains(a.word, a.seen));
            }
            var line = f.MyObject;
            // A free line built by the dialog has Dom_ID_Noe 0 and no goods ID.
            Assert.Equal((DialogResult.OK, 0, (int?)null, "haml", 2m, 1500m, (int?)TafId(201)),
                (f.DialogResult, line.Dom_ID_Noe, line.Kal_ID, line.Title, line.Tedad, line.Mablagh, line.Taf_ID_Khadamat));

            var given = Goods("1002", 1, 10);
            // In edit mode the dialog writes into the given object and keeps that same instance;
            // F2 saves just as the toolbar does.
            var edit = Show(new frmCostBillItemAdd(true) { MyObject = given });
            Assert.Equal("1002", F<ucKalaProperty>(edit, "iucKala").MyKala.Code);
            Text(edit, "txtMablagh", "20");
            Key(edit, Keys.F2);
            Assert.Same(given, edit.MyObject);
            // Kind 666 and the goods ID are kept; only the amount changes to 20.
            Assert.Equal((666, (int?)KalaId("1002"), 20m), (given.Dom_ID_Noe, given.Kal_ID, given.Mablagh));
        }

        [Fact]
        public void Save_checks_customer_then_adds_with_next_code_and_list_reloads()
        {
            Start();
            // An existing bill with code 1 in this cycle makes the new bill's code 2.
            int first = Bill(Y, 110, true, Free("haml", 1, 300));
            var list = OpenList();
            // In the bill form: set contract 2 and add one line; the first F2 fails because no
            // customer is set; then the customer and the description are set and F2 saves.
            Action<Form> fill = f =>
            {
                F<ucContractProperty>(f, "ctlContract").SetContract(2);
                LineBar(f, ButtonType.Add);
                Key(f, Keys.F2);
                Customer(f).SetTafsili(TafId(102));
                Text(f, "txtSharh", "new bill");
                Key(f, Keys.F2);
            };
            List<string> seen;
            using (var d = new Dialogs(fill, Line("1003", "4", "250"), Ok, Ok))
            {
                Key(list, Keys.F2);
                // The first handler is the bill form itself, so it is skipped; seen[1] is the
                // missing-customer message.
                seen = d.Seen.Skip(1).ToList();
            }
            // The list reloads in the background after the save, so Loaded waits for it.
            Loaded(list);
            Assert.Equal(3, seen.Count);
            Assert.Contains("مشتری", seen[1]);
            var bill = Stored();
            // The bill is stored with code 2, the current user, customer 102 and contract 2.
            Assert.Equal((2, "new bill", UserStatic.CurrentUser.ID, (int?)TafId(102), 2), (bill.Code, bill.Sharh, bill.Kar_ID, bill.Taf_ID_Moshtari, bill.Con_ID));
            Assert.Equal((666, (int?)KalaId("1003"), 4m, 250m), bill.BargehDetails.Select(a => (a.Dom_ID_Noe, a.Kal_ID, a.Tedad, a.Mablagh)).Single());
            Assert.Equal(new[] { first, bill.ID }, Rows(list));
        }

        [Fact]
        public void Edit_loads_bill_and_lines_and_Save_replaces_the_lines()
        {
            Start();
            Bill(Y, 110, true, Goods("1001", 2, 500), Free("haml", 1, 300));
            // The line IDs from before the edit, used to show that saving replaces the lines
            // rather than updating them.
            var oldLines = Stored().BargehDetails.Select(a => a.ID).ToList();
            var list = OpenList();
            string loaded = null;
            Action<Form> edit = f =>
            {
                var grid = F<ucGridJanusProperty>(f, "ucgrid");
                // Captures the code, the customer code and the line titles as the form loaded
                // them.
                loaded = string.Join("|", AutoCode(f).txtCode.Text, Customer(f).MyTafsili?.Code, string.Join(",", grid.GetDataRows<CostBillItemView>().Select(a => a.Kal_Title)));
                // The second line, haml, is edited to 350.
                grid.MoveToRowIndex(1);
                LineBar(f, ButtonType.Edit);
                Text(f, "txtSharh", "edited");
                Key(f, Keys.F2);
            };
            int seen;
            using (var d = new Dialogs(edit, g => { Text(g, "txtMablagh", "350"); SaveLine(g); }, Ok))
            {
                Key(list, Keys.F3);
                // Excluding the bill form's handler, two dialogs remain: the line dialog and the
                // OK after saving.
                seen = d.Seen.Count - 1;
            }
            Loaded(list);
            Assert.Equal(("1|101|سیمان,haml", 2), (loaded, seen));
            var bill = Stored();
            Assert.Equal((1, "edited"), (bill.Code, bill.Sharh));
            // Mablagh is the unit price, so the list total is 2 × 500 + 350 = 1350.
            Assert.Equal(new[] { 500m, 350m }, bill.BargehDetails.OrderBy(a => a.ID).Select(a => a.Mablagh));
            // No line keeps an ID from before the edit.
            Assert.Empty(bill.BargehDetails.Select(a => a.ID).Intersect(oldLines));
            Assert.Equal(1350m, Shown(list).Single().JamBedehkar);
        }

        [Fact]
        public void Delete_refuses_voucher_bills_and_deletes_from_list_and_form()
        {
            Start();
            var ids = new[] { Bill(Y, 110, true, Free("a", 1, 1)), Bill(Y, 120, true, Free("b", 1, 1)), Bill(Y, 130, true, Free("c", 1, 1)) };
            // A voucher whose Ref_ID points at the first bill gives that bill status 102 in the
            // list.
            Db(db => { db.Vouchers.Add(new Voucher { Marja = (int)SystemsType.CirculationDaily, Ref_ID = ids[0] }); return db.SaveChanges(); });
            var list = OpenList();
            var grid = ListGrid(list);
            Assert.Equal(102, Shown(list)[0].Vaziat);
            // The first Delete, on the voucher bill, is refused with an OK message; the second, on
            // row 1, asks for Yes and then deletes.
            using (var d = new Dialogs(Ok, Yes))
            {
                grid.MoveToRowIndex(0);
                Key(list, Keys.Delete);
                grid.MoveToRowIndex(1);
                Key(list, Keys.Delete);
                Loaded(list);
                Assert.Equal(2, d.Seen.Count);
                Assert.Contains(FarsiMessages.SanadGhateeShodeh, d.Seen[0]);
            }
            Assert.Equal(new[] { ids[0], ids[2] }, Rows(list));

            // The form opens on the last stored bill (the third) and deletes it from the auto-code
            // control; afterwards it is back in new mode with an empty code and the change flag
            // set.
            var form = Show(new frmCostBillAdd(true) { MyObject = Stored() });
            var autoCode = AutoCode(form);
            using (new Dialogs(Yes))
                autoCode.btnDelete.PerformClick();
            Assert.Equal((false, true, ""), (form.ForEdit, form.Changed, autoCode.txtCode.Text));
            // Only the first bill's line remains.
            Assert.Equal(new[] { "a" }, Db(db => db.BargehDetails.Select(a => a.Title).ToList()));
            Assert.Equal(ids[0], Stored().ID);
        }

        [Fact]
        public void Print_sends_filtered_rows_to_the_cost_bill_report()
        {
            Start();
            ThreeBills();
            var list = OpenList();
            // A minimum goods amount of 1000 keeps A and B, so two rows reach the report.
            Check(list, "chkKala", true);
            Text(list, "txtMahdoodiyatKala", "1000");
            int reports = 0, printed = 0;
            string title = null;
            Action<Form> choose = f =>
            {
                reports = F<ListBox>(f, "lstReports").Items.Count;
                ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
            };
            Action<Form> preview = f =>
            {
                title = f.Text;
                printed = ((IList)((DataGridView)f.Controls.Find("gridCostBillView", true)[0]).DataSource).Count;
                f.Close();
            };
            using (new Dialogs(choose, preview))
                Press(list, "ucToolbarProperty1", ButtonType.Print);
            Assert.Equal((1, "فهرست قبض های بررسی", 2), (reports, title, printed));
        }

        [Fact]
        public void Closing_new_bill_with_lines_asks_and_Yes_saves_or_stays_open_when_the_save_is_refused()
        {
            Start();
            var form = Show(new frmCostBillAdd(false));
            F<ucContractProperty>(form, "ctlContract").SetContract(1);
            // Handlers in order: the line dialog, Yes to the close question, and OK to the
            // customer message.
            using (var d = new Dialogs(Line("1001", "1", "100"), Yes, Ok))
            {
                LineBar(form, ButtonType.Add);
                // Escape with unsaved lines asks to save; Yes tries the save, which fails without
                // a customer, so the form stays open and keeps its line.
                Key(form, Keys.Escape);
                Assert.Contains("مشتری", d.Seen[2]);
            }
            Assert.True(form.Visible);
            Assert.Equal(1, F<ucGridJanusProperty>(form, "ucgrid").DG.RowCount);
            Customer(form).SetTafsili(TafId(101));
            // With a customer set, Escape asks, saves and shows one message; the form closes with
            // OK and the bill gets code 1.
            using (var d = new Dialogs(Yes, Ok))
            {
                Key(form, Keys.Escape);
                Assert.Equal(2, d.Seen.Count);
            }
            var bill = Stored();
            Assert.Equal((DialogResult.OK, 1, 100m), (form.DialogResult, bill.Code, bill.BargehDetails.Single().Mablagh));
        }

        [Fact]
        public void A_load_that_ends_after_the_list_closed_is_dropped()
        {
            Start();
            var list = OpenList();
            list.Close();
            // The load step runs after Close; it must finish without error and leave the form
            // disposed.
            list.LoadDataForDGThread();
            Assert.True(list.IsDisposed);
        }
    }
}
