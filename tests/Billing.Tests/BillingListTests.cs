/*
 * Drives the billing list form, its add, edit, delete and select keys, the list and bill-entry
 * print paths, and the BLL's filtered view query against the database that Start prepares. The
 * constructor reads the finance-cycle and organization IDs in code order, so each test can pick
 * the first or second one by index. Bills are created only through Bill, which calls
 * BillingBll.Add with one goods row. Forms are driven by invoking their private KeyDown handler
 * through reflection and by reading private fields. The handlers given to Dialogs are listed in
 * the order the test expects the dialogs to open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.ReportGenerator;
using ALSARIA.ReportGenerator_BLL.Models;
using ALSARIA.Static;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.UserControls;
using ALSARIA.Utility;
using Xunit;
using E = ALSARIA.Enums.Enums;

namespace Billing.Tests
{
    /// <summary>The billing list and the printing of bills, driven as the program joins them.</summary>
    public class BillingListTests : TestBase
    {
        /// <summary>
        /// Integer dates here are laid out as yyyymmdd (for example 14050110), so adding 10000 to
        /// Today moves the date one year later.
        /// </summary>
        static readonly int Today = PersianNowDate.NowInt();
        /// <summary>
        /// Tests index these arrays at 0 and 1, so at least two cycles and two organizations must
        /// exist; StartTests expects exactly two of each.
        /// </summary>
        readonly int[] _fc, _org;

        public BillingListTests()
        {
            // Start runs before any database read, so both ID arrays reflect the data it sets up.
            Start();
            using (var db = Global.GetDB())
            {
                _fc = db.Finance_Cycles.OrderBy(a => a.Code).Select(a => a.ID).ToArray();
                _org = db.Organizations.OrderBy(a => a.Code).Select(a => a.ID).ToArray();
            }
        }

        /// <summary>Saves a bill with one goods row through the BLL, as the bill entry does.</summary>
        static int Bill(int fc, int org, int date, Karbar user = null, E status = E.BillingMonthlyStatePreperation)
        {
            using (var db = Global.GetDB())
            {
                // The bill takes the first contract in the table and stores the status enum as its
                // int; the status is the preparation state unless a test passes another.
                var bill = new ALSARIA.Entity.Billing { FC_ID = fc, Pro_ID_VahedMali = org, Tarikh = date, Dom_ID_Status = (int)status, Con_ID = db.Contracts.First().ID };
                // One goods row of quantity 2 at 150000, with equal confirmed values; GetAllView
                // later reports its TotalItems as 2 × 150000 = 300000.
                var item = new BillingItem { Title = "سیمان", Dom_ID_RowType = (int)E.BillingItemRowTypeItem, Quantity = 2, QuantityConfirm = 2, Price = 150000, PriceConfirm = 150000 };
                // Add must report success; the user defaults to the current user, and passing
                // another user changes the owner that the user filter matches.
                Assert.True(new BillingBll(user ?? UserStatic.CurrentUser).Add(bill, new List<BillingItem> { item }, null, db));
                // The ID is read from the same entity instance after Add, so the save must have
                // assigned it.
                return bill.ID;
            }
        }

        /// <summary>
        /// Looks up the private method named after the form's type plus _KeyDown; if no such method
        /// exists, GetMethod returns null and the Invoke call throws.
        /// </summary>
        static void Key(Form form, Keys keys) =>
            form.GetType().GetMethod(form.GetType().Name + "_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, new KeyEventArgs(keys) });

        static ucGridJanusProperty Grid(Form f) => Field<ucGridJanusProperty>(f, "grid");

        /// <summary>
        /// Searches the whole control tree for the name; Single throws when no control or more than
        /// one control matches.
        /// </summary>
        static DataGridView View(Form f, string name) => (DataGridView)f.Controls.Find(name, true).Single();

        /// <summary>
        /// The connection is opened for this one call and then disposed; from and to default to 0,
        /// which the filter test shows leaves that end of the date range open.
        /// </summary>
        static List<BillingView> GetAllView(List<int> fc, List<int> org, List<int> users, List<int> statuses, int from = 0, int to = 0)
        {
            using (var cnn = HesabdariDBDataContext.OpenConnection())
                return new BillingBll(UserStatic.CurrentUser).GetAllView(fc, org, users, statuses, from, to, cnn);
        }

        [Fact]
        public void List_shows_the_bills_of_the_chosen_cycle_unit_and_user()
        {
            // These calls make three bills in cycle 0 (two in unit 0, one in unit 1) and one in
            // cycle 1 a year later; the form's starting filter shows only the two in cycle 0, unit
            // 0.
            Bill(_fc[0], _org[0], Today);
            Bill(_fc[0], _org[0], Today);
            Bill(_fc[0], _org[1], Today);
            Bill(_fc[1], _org[0], Today + 10000);
            var form = Show(new frmBillingView(false));
            var grid = Grid(form);
            Assert.Equal(2, grid.DG.RowCount);
            Assert.Equal("", grid.GetCurrentCode("کد")); // the column keys are the hidden strings

            // A changed unit takes effect only after F5 reloads the grid.
            Field<ucOrganizationProperty>(form, "ucOrganization").SelectedValue = _org[1];
            Key(form, Keys.F5);
            Assert.Equal(1, grid.DG.RowCount);

            // a date range filters while all dates is unchecked, and is ignored once it is checked
            Field<ucOrganizationProperty>(form, "ucOrganization").SelectedValue = _org[0];
            // A from-date one day after Today excludes both remaining bills.
            Field<ucDate>(form, "dateFrom").SetIntegerDate(Today + 1);
            Key(form, Keys.F5);
            Assert.Equal(0, grid.DG.RowCount);
            Field<ALSARIA.Controls.sCheckBox>(form, "chkAllDates").Checked = true;
            Key(form, Keys.F5);
            Assert.Equal(2, grid.DG.RowCount);

            // The only non-admin user owns none of these bills, because Bill defaults to the
            // current user, so this filter empties the grid.
            using (var db = Global.GetDB())
                Field<ucKarbaranProperty>(form, "ucUser").SelectedValue = db.Karbaran.Single(a => !a.IsAdmin).ID;
            Key(form, Keys.F5);
            Assert.Equal(0, grid.DG.RowCount);
        }

        [Fact]
        public void Add_opens_the_bill_entry_and_the_list_shows_the_saved_bill()
        {
            var form = Show(new frmBillingView(false));
            frmBillingAdd entry = null;
            // The handler takes the entry dialog that F2 opens, saves a bill through Bill and
            // returns OK; the row count afterwards shows the list reloaded once the dialog closed.
            using (new Dialogs(f => { entry = (frmBillingAdd)f; Bill(_fc[0], _org[0], Today); f.DialogResult = DialogResult.OK; }))
                Key(form, Keys.F2);
            // F2 opens the entry in add mode, and the entry is disposed after it returns.
            Assert.False(entry.ForEdit);
            Assert.True(entry.IsDisposed);
            Assert.Equal(1, Grid(form).DG.RowCount);
        }

        [Fact]
        public void Edit_delete_and_select_read_the_hidden_row_code_as_zero()
        {
            Bill(_fc[0], _org[0], Today);
            var form = Show(new frmBillingView(false));
            var grid = Grid(form);
            grid.DG.Grid.Focus();
            var opened = new List<frmBillingAdd>();
            // F3, Enter and a cell double click each open the entry for the current row; this one
            // handler records the form and cancels, and it is queued three times.
            System.Action<Form> edit = f => { opened.Add((frmBillingAdd)f); f.DialogResult = DialogResult.Cancel; };
            using (new Dialogs(edit, edit, edit))
            {
                Key(form, Keys.F3);
                grid.DG.Grid.Focus();
                Key(form, Keys.Enter);
                grid.DG.Grid.GetType().GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid.DG.Grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            }
            Assert.Equal(3, opened.Count);
            // Each entry opens in edit mode with no object, because the row code is read as zero;
            // each is disposed afterwards.
            Assert.All(opened, f => Assert.True(f.ForEdit && f.MyObject == null && f.IsDisposed));

            grid.DG.Grid.Focus();
            // Yes confirms the delete question and OK dismisses the follow-up message; that second
            // message is checked for the text shown when the row code finds no bill.
            using (var d = new Dialogs(Dialogs.Answer(DialogResult.Yes), Dialogs.Answer(DialogResult.OK)))
            {
                Key(form, Keys.Delete);
                Assert.Contains("صورتحساب برای حذف پیدا نشد", d.Seen[1]);
            }
            // The bill survives the delete attempt, and the grid keeps its row.
            using (var db = Global.GetDB())
                Assert.Equal(1, db.Billings.Count());
            Assert.Equal(1, grid.DG.RowCount);
            Assert.False(Field<ucToolbarProperty>(form, "toolbar").Button(ButtonType.Select).Visible);

            // Select is visible only on a list constructed with true.
            var search = Show(new frmBillingView(true));
            Assert.True(Field<ucToolbarProperty>(search, "toolbar").Button(ButtonType.Select).Visible);
            // F7 selects the row; because the code is read as zero, the form closes with OK, a
            // CurrentID of 0 and an empty CurrentCode.
            Key(search, Keys.F7);
            Assert.Equal(DialogResult.OK, search.DialogResult);
            Assert.False(search.Visible);
            Assert.Equal(0, search.CurrentID);
            Assert.Equal("", search.CurrentCode);
        }

        [Fact]
        public void Print_shows_the_list_report_with_the_dates_and_the_grid_rows()
        {
            Bill(_fc[0], _org[0], Today);
            Bill(_fc[0], _org[0], Today);
            var form = Show(new frmBillingView(false));
            List<Report> listed = null;
            FrmReportPreview preview = null;
            List<string> prms = null;
            object rows = null;
            // The first dialog is the report chooser: its list is captured and its OK button
            // pressed. The second is the preview, whose parameter grid and data source are read
            // before it is closed.
            using (new Dialogs(f => { listed = ((ListBox)f.Controls.Find("lstReports", true)[0]).Items.Cast<Report>().ToList(); ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick(); },
                               f =>
                               {
                                   preview = (FrmReportPreview)f;
                                   prms = View(f, "gridParams").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToList();
                                   rows = View(f, "gridBillingView").DataSource;
                                   f.Close();
                               }))
                Field<ucToolbarProperty>(form, "toolbar").Button(ButtonType.Print).PerformClick();
            Assert.Equal("فهرست صورتحساب ها", Assert.Single(listed).Title);
            Assert.Equal("فهرست صورتحساب ها", preview.Text);
            Assert.True(preview.IsDisposed);
            // Both date parameters come through as 0 under the form's starting filter.
            Assert.Equal(new[] { "از تاریخ=0", "تا تاریخ=0" }, prms);
            var billings = Assert.IsType<List<BillingView>>(rows);
            // The report receives the same rows, in the same order, as the grid shows.
            Assert.Equal(Grid(form).GetDataRows<BillingView>().Select(a => a.ID), billings.Select(a => a.ID));
            Assert.Equal(2, billings.Count);
        }

        [Fact]
        public void Print_in_the_bill_entry_needs_a_saved_bill_and_shows_its_rows()
        {
            var id = Bill(_fc[0], _org[0], Today);
            // An entry built with false and ID 0 has no saved bill, so Ctrl+P shows only the
            // single message checked below.
            var unsaved = Show(new frmBillingAdd(false, 0));
            using (var d = new Dialogs(Dialogs.Answer(DialogResult.OK)))
            {
                Key(unsaved, Keys.Control | Keys.P);
                Assert.Contains("صورتحساب برای چاپ انتخاب نشده است", d.Seen.Single());
            }

            // Opened for edit on the saved ID, Ctrl+P goes through the chooser and the preview,
            // and the preview's gridSql holds the report query's result.
            var saved = Show(new frmBillingAdd(true, id));
            List<Report> listed = null;
            DataGridView sql = null;
            using (new Dialogs(f => { listed = ((ListBox)f.Controls.Find("lstReports", true)[0]).Items.Cast<Report>().ToList(); ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick(); },
                               f => { sql = View(f, "gridSql"); f.Close(); }))
                Key(saved, Keys.Control | Keys.P);
            // Only the Billing-type report is offered.
            Assert.Equal((int)ALSARIA.Enums.ReportType.Billing, Assert.Single(listed).ReportType);
            var row = Assert.Single(sql.Rows.Cast<DataGridViewRow>());
            // The single result row has row number 1, the goods title and the quantity 2 that Bill
            // stored.
            Assert.Equal("1|سیمان|2", string.Join("|", row.Cells["شماره"].Value, row.Cells["شرح"].Value, row.Cells["تعداد"].Value));
        }

        [Fact]
        public void Escape_closes_the_list()
        {
            var form = Show(new frmBillingView(false));
            Key(form, Keys.Escape);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            // Escape leaves the form either disposed or hidden; both outcomes are accepted.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void GetAllView_filters_by_cycle_unit_user_status_and_open_ended_dates()
        {
            Karbar other;
            using (var db = Global.GetDB())
                other = db.Karbaran.Single(a => !a.IsAdmin);
            // a1 is in cycle 0, unit 0, owned by the current user; a2 is in unit 1, owned by the
            // non-admin user; a3 is in cycle 1 and approved. Their dates 14050110, 14050520 and
            // 14060115 drive the range checks below.
            var a1 = Bill(_fc[0], _org[0], 14050110);
            var a2 = Bill(_fc[0], _org[1], 14050520, other);
            var a3 = Bill(_fc[1], _org[0], 14060115, null, E.BillingMonthlyStateApproved);
            var none = new List<int>();
            var zero = new List<int> { 0 };
            int[] Ids(List<BillingView> v) => v.Select(b => b.ID).OrderBy(i => i).ToArray();

            // Empty lists and lists holding only 0 both mean no filter, so all three bills come
            // back.
            Assert.Equal(new[] { a1, a2, a3 }, Ids(GetAllView(none, none, none, none)));
            Assert.Equal(new[] { a1, a2, a3 }, Ids(GetAllView(zero, zero, zero, zero)));
            // A 0 in the unit and user lists is ignored while the cycle list still filters, giving
            // a1 and a2.
            Assert.Equal(new[] { a1, a2 }, Ids(GetAllView(new List<int> { _fc[0] }, zero, zero, none)));
            Assert.Equal(new[] { a1, a3 }, Ids(GetAllView(none, new List<int> { _org[0] }, none, none)));
            Assert.Equal(new[] { a2 }, Ids(GetAllView(none, none, new List<int> { other.ID }, none)));
            Assert.Equal(new[] { a3 }, Ids(GetAllView(none, none, none, new List<int> { (int)E.BillingMonthlyStateApproved })));
            // The from-date is inclusive: 14050520 keeps a2 and the later a3.
            Assert.Equal(new[] { a2, a3 }, Ids(GetAllView(none, none, none, none, 14050520)));
            // The to-date is inclusive: 14050520 keeps a1 and a2.
            Assert.Equal(new[] { a1, a2 }, Ids(GetAllView(none, none, none, none, 0, 14050520)));
            // Only a2 falls between 14050201 and 14051229.
            Assert.Equal(new[] { a2 }, Ids(GetAllView(none, none, none, none, 14050201, 14051229)));

            var view = GetAllView(new List<int> { _fc[1] }, none, none, none).Single();
            // a3 is the only bill of cycle 1, so its code is 1, and its total is 2 × 150000 =
            // 300000.
            Assert.Equal((1, 14060115, 300000m), (view.Code, view.Tarikh, view.TotalItems));
        }

        [Fact]
        public void Report_preview_binds_the_named_parameters_its_sql_uses()
        {
            var id = Bill(_fc[0], _org[0], Today);
            int reportId;
            using (var db = Global.GetDB())
            {
                // The SQL uses @Add, @Name and @ID; bill code 1 plus 10 gives a Total of 11.
                var report = new Report { ReportType = (int)ALSARIA.Enums.ReportType.Billing, Title = "آزمون", SqlText = "SELECT Code + @Add AS Total, @Name AS Name FROM Billings WHERE ID = @ID" };
                db.Reports.Add(report);
                db.SaveChanges();
                reportId = report.ID;
            }
            // The entry with a space in its name does not appear in the SQL, yet all four entries
            // are listed in the parameter grid.
            var setting = new ReportSettingModelView { LstParam = new Dictionary<string, object> { ["ID"] = id, ["Add"] = 10, ["Name"] = "الف", ["از تاریخ"] = 0 } };
            var preview = Show(new FrmReportPreview(reportId, setting));
            var row = Assert.Single(View(preview, "gridSql").Rows.Cast<DataGridViewRow>());
            Assert.Equal("11|الف", row.Cells["Total"].Value + "|" + row.Cells["Name"].Value);
            Assert.Equal(4, View(preview, "gridParams").Rows.Count);
        }
    }
}
