/*
 * Drives the bill entry forms through their toolbars, grids and dialogs, then checks both what
 * reached the database and what the forms show. Each test opens forms with Show, reaches controls
 * by field name with Field, and wraps any click that opens modal dialogs in a Dialogs scope. That
 * scope's handlers are listed in the order the test expects the dialogs to appear, and its Seen
 * list is what the assertions read. Contract 1 carries three items totalling 4,000,000 and two
 * coefficients, and contract 2 carries no items. Every database check opens a fresh Global.GetDB
 * context, so it sees only what the forms actually saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Entity;
using ALSARIA.Static;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Billing_BLL;
using ALSARIA.Trade.Billing_BLL.Models;
using ALSARIA.Trade.Control;
using ALSARIA.UserControls;
using Microsoft.EntityFrameworkCore;
using Xunit;
using E = ALSARIA.Enums.Enums;

namespace Billing.Tests
{
    public class BillEntryTests : TestBase
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Start runs once before each test.
        /// </summary>
        public BillEntryTests()
        {
            Start();
        }

        /// <summary>
        /// Reads the ID property by reflection, so any entity type with an int ID can be looked up.
        /// AsEnumerable loads the whole set and runs the Func predicate in memory. First throws
        /// when no row matches.
        /// </summary>
        static int ID<T>(Func<T, bool> where) where T : class
        {
            using (var db = Global.GetDB())
                return (int)typeof(T).GetProperty("ID").GetValue(db.Set<T>().AsEnumerable().First(where));
        }

        /// <summary>
        /// The ID of the contract with the given code: code 1 has items, code 2 has none.
        /// </summary>
        static int Contract(int code) => ID<Contract>(a => a.Code == code);

        /// <summary>
        /// Presses a toolbar button the way a user click would, so the form's own handlers run.
        /// </summary>
        static void Click(Form form, string toolbar, ButtonType type) => Field<ucToolbarProperty>(form, toolbar).Button(type).PerformClick();

        /// <summary>
        /// The bill's item rows as they stand in the items grid, in grid order.
        /// </summary>
        static List<BillingItemView> Items(Form add) => Field<ucGridJanusProperty>(add, "gridItems").GetDataRows<BillingItemView>();

        /// <summary>Checks every row of the contract item dialog and selects them.</summary>
        static readonly Action<Form> SelectAll = select =>
        {
            // Checking the header box checks every row; Select then hands the checked rows back to
            // the bill form.
            Field<ucGridJanusProperty>(select, "ucGridJanusProperty1").btnSelectAll.Checked = true;
            Click(select, "ucToolbarProperty1", ButtonType.Select);
        };

        /// <summary>
        /// Ready-made handlers that close a message box with OK or Yes.
        /// </summary>
        static readonly Action<Form> Ok = Dialogs.Answer(DialogResult.OK), Yes = Dialogs.Answer(DialogResult.Yes);

        /// <summary>A new bill form on contract 1 with the contract's three items.</summary>
        static frmBillingAdd NewBillWithContractItems()
        {
            // The item toolbar's New opens the contract item selection, so the contract must be
            // set first.
            var add = Show(new frmBillingAdd(false, 0));
            Field<ucContractProperty>(add, "ucContract").SetContract(Contract(1));
            using (new Dialogs(SelectAll))
                Click(add, "toolbarItems", ButtonType.New);
            return add;
        }

        /// <summary>A bill stored through the form, as the list's Add does: contract 1, its items and coefficients.</summary>
        static int SavedBill()
        {
            var add = NewBillWithContractItems();
            // The save ends in a success message, which Ok closes.
            using (new Dialogs(Ok))
                Click(add, "toolbarMain", ButtonType.OkSave);
            // MyObject carries the stored bill after the save, and its ID lets the tests reopen it
            // for editing.
            return add.MyObject.ID;
        }

        [Fact]
        public void New_bill_from_the_list_stores_its_items_and_coefficients()
        {
            var list = Show(new frmBillingView(false));
            // The handlers line up with three dialogs: the bill form, the item selection inside
            // it, and the success message after saving.
            using (var dialogs = new Dialogs(
                add =>
                {
                    // A new bill starts dated today.
                    Assert.Equal(PersianNow(), Field<ucDate>(add, "dateBilling").GetIntegerDate());
                    Field<ucContractProperty>(add, "ucContract").SetContract(Contract(1));
                    // No Dialogs scope is opened here because the outer scope's SelectAll answers
                    // the item selection that this click opens.
                    Click(add, "toolbarItems", ButtonType.New);
                    Click(add, "toolbarMain", ButtonType.OkSave);
                },
                SelectAll, Ok))
            {
                Click(list, "toolbar", ButtonType.Add);
                // Seen[2] is the success message shown after the bill form's save.
                Assert.Equal(3, dialogs.Seen.Count);
                Assert.Contains("عملیات با موفقیت", dialogs.Seen[2]);
            }
            using (var db = Global.GetDB())
            {
                // Single also proves the Add made exactly one bill.
                var bill = db.Billings.Include(a => a.BillingItems).Include(a => a.BillingProperties).Single();
                // The first bill gets code 1, is recorded under the current user, and starts in
                // the preparation state.
                Assert.Equal((1, 1L, UserStatic.CurrentUser.ID, (int)E.BillingMonthlyStatePreperation), (bill.Code, bill.Mat_ID, bill.Kar_ID, bill.Dom_ID_Status));
                // The contract's two goods items come first, then the personnel item.
                Assert.Equal(new[] { (int)E.BillingItemRowTypeItem, (int)E.BillingItemRowTypeItem, (int)E.BillingItemRowTypePrsonnel }, bill.BillingItems.OrderBy(a => a.ID).Select(a => a.Dom_ID_RowType));
                // 9% addition and 5% deduction of the items total 4,000,000
                Assert.Equal(new[] { 200000m, 360000m }, bill.BillingProperties.Select(a => a.Price).OrderBy(a => a));
                // Both coefficients are stored with the property row type.
                Assert.All(bill.BillingProperties, a => Assert.Equal((int)E.BillingPropertyTypeProperty, a.Dom_ID_RowType));
            }
            // The list grid shows the new bill once the add dialog closes.
            Assert.Equal(1, Field<ucGridJanusProperty>(list, "grid").DG.RowCount);
        }

        /// <summary>
        /// Today's date as the integer the date controls read and write.
        /// </summary>
        static int PersianNow() => ALSARIA.Utility.PersianNowDate.NowInt();

        [Fact]
        public void Contract_items_become_rows_by_type_and_chosen_rows_already_present_are_skipped()
        {
            using (var db = Global.GetDB())
            {
                // A cost item without goods or party, so its row gets an empty code.
                db.ContractItems.Add(new ContractItem { Con_ID = Contract(1), Title = "حمل مصالح", Quantity = 1, Price = 1000 });
                db.SaveChanges();
            }
            var add = NewBillWithContractItems();
            // Rows follow the contract's item order, and the added cost item comes last.
            Assert.Equal(new[] { "1001", "1002", "102", "" }, Items(add).Select(a => a.Kal_Code));
            Assert.Equal("حمل مصالح", Items(add)[3].Kal_Title);

            bool stayedOpen = false;
            using (var dialogs = new Dialogs(
                select =>
                {
                    // Clicking Select with nothing checked shows a message and leaves the dialog
                    // open. stayedOpen records that before SelectAll closes it.
                    Click(select, "ucToolbarProperty1", ButtonType.Select);
                    stayedOpen = select.Visible;
                    SelectAll(select);
                }, Ok))
            {
                Click(add, "toolbarItems", ButtonType.New);
                // Seen[0] is the selection dialog itself, so the message about nothing being
                // chosen is Seen[1].
                Assert.Contains("هیچ رکوردی انتخاب نشده است", dialogs.Seen[1]);
            }
            Assert.True(stayedOpen);
            // goods and personnel rows already in the bill are skipped; cost rows are added again
            Assert.Equal(5, Items(add).Count);
        }

        [Fact]
        public void Free_item_on_a_contract_without_items_takes_the_party_and_its_default_price()
        {
            var add = Show(new frmBillingAdd(false, 0));
            // Contract 2 has no items, so New opens the free item dialog instead of a selection.
            Field<ucContractProperty>(add, "ucContract").SetContract(Contract(2));
            string price = null, sum = null;
            using (new Dialogs(item =>
            {
                Field<sRadioButton>(item, "rdbTafsili").Checked = true;
                // Choosing party 102 fills in its default price of 500,000.
                Field<ucTafsiliProperty>(item, "iucTafsili").SetTafsili(ID<HesabhayeTafsili>(a => a.Code == 102));
                price = Field<sTextBox>(item, "x_txt_Mablagh").Text;
                // Quantity 2.5 × 500,000 gives the sum 1,250,000. Confirmed quantity 2 × confirmed
                // price 450,000 gives 900,000.
                Field<sTextBox>(item, "x_txt_Tedad").Text = "2.5";
                Field<sTextBox>(item, "x_txt_TedadTaeed").Text = "2";
                Field<sTextBox>(item, "x_txt_MablaghTaeed").Text = "450000";
                sum = Field<sTextBox>(item, "x_txt_Mablagh_Sum").Text;
                Click(item, "ucToolbar", ButtonType.Save);
            }))
                Click(add, "toolbarItems", ButtonType.New);
            Assert.Equal(("500000", "1,250,000"), (price, sum));
            var row = Items(add).Single();
            Assert.Equal(("102", "علی رضایی", 1250000m, 900000m), (row.Kal_Code, row.Kal_Title, row.Sum, row.SumConfirm));
            // The items total is taken from the confirmed sums (900,000), not from the requested
            // sum (1,250,000).
            Assert.Equal("900,000", Field<sTextBox>(add, "txtTotalItems").Text);
        }

        [Fact]
        public void Item_dialog_checks_its_fields_in_order()
        {
            var item = Show(new frmBillingItemAdd(false));
            var messages = new List<string>();
            // Each save is expected to show exactly one validation message, which Ok closes.
            void Save()
            {
                using (var d = new Dialogs(Ok))
                {
                    Click(item, "ucToolbar", ButtonType.Save);
                    messages.Add(d.Seen.Single());
                }
            }
            // Each save fails on the first empty field, so filling the fields one by one walks
            // through the checks in order: description, quantity, price, confirmed quantity,
            // confirmed price, then the goods item once goods is the chosen row kind.
            Save();
            Field<sTextBox>(item, "txtOther").Text = "اجاره";
            Save();
            Field<sTextBox>(item, "x_txt_Tedad").Text = "1";
            Save();
            Field<sTextBox>(item, "x_txt_Mablagh").Text = "1000";
            Save();
            Field<sTextBox>(item, "x_txt_TedadTaeed").Text = "1";
            Save();
            Field<sRadioButton>(item, "rdbKala").Checked = true;
            Save();
            // After the goods check fails, focus moves to the goods picker.
            Assert.True(Field<ucKalaProperty>(item, "iucKala").ContainsFocus);
            var expected = new[] { "شرح ردیف", "لطفاً تعداد مورد", "لطفاً مبلغ مورد", "تعداد تایید", "مبلغ تایید", "کالای مورد" };
            Assert.All(expected.Zip(messages, (e, m) => (e, m)), a => Assert.Contains(a.e, a.m));
            // None shows that no failed save closed the dialog.
            Assert.Equal(DialogResult.None, item.DialogResult);
        }

        [Fact]
        public void An_item_is_edited_and_deleted_through_the_grid()
        {
            var add = NewBillWithContractItems();
            // Edit and Delete act on the grid's current row.
            Field<ucGridJanusProperty>(add, "gridItems").DG.MoveToRowIndex(1);
            using (new Dialogs(item =>
            {
                // A goods row reopens with the goods kind already chosen.
                Assert.True(Field<sRadioButton>(item, "rdbKala").Checked);
                Field<sTextBox>(item, "x_txt_TedadTaeed").Text = "4";
                Click(item, "ucToolbar", ButtonType.Save);
            }))
                Click(add, "toolbarItems", ButtonType.Edit);
            // Confirmed quantity 4 at 300,000 each gives 1,200,000.
            Assert.Equal(1200000m, Items(add)[1].SumConfirm);

            Field<ucGridJanusProperty>(add, "gridItems").DG.MoveToRowIndex(0);
            using (new Dialogs(Yes))
                Click(add, "toolbarItems", ButtonType.Delete);
            // Row 0 (goods 1001) is gone, and the other rows keep their order.
            Assert.Equal(new[] { "1002", "102" }, Items(add).Select(a => a.Kal_Code));
        }

        [Fact]
        public void Coefficients_are_priced_as_a_percent_of_the_items_and_netted_in_the_totals()
        {
            var add = NewBillWithContractItems();
            // Once items are in, the contract can no longer be changed.
            Assert.False(Field<ucContractProperty>(add, "ucContract").Enabled);
            string percentLabel = null;
            using (var dialogs = new Dialogs(
                coefficient =>
                {
                    // Coefficient 3 is a 10% deduction. The label shows its percent before any
                    // quantity is typed.
                    Field<ucOtherProperty>(coefficient, "ucOtherProperty1").SetOtherProperties(ID<OtherProperty>(a => a.Code == 3));
                    percentLabel = Field<Label>(coefficient, "lblPercent").Text;
                    // The first OkAndNew fails for lack of a quantity, and the second fails for
                    // lack of a price. The price 1 only gets past the check, since the stored
                    // price is worked out from the percent.
                    Click(coefficient, "ucToolbarProperty1", ButtonType.OkAndNew);
                    Field<sTextBox>(coefficient, "txtQuantity").Text = "10";
                    Click(coefficient, "ucToolbarProperty1", ButtonType.OkAndNew);
                    Field<sTextBox>(coefficient, "txtPrice").Text = "1";
                    Click(coefficient, "ucToolbarProperty1", ButtonType.OkAndNew);
                }, Ok, Ok, Ok))
            {
                Click(add, "toolbarCoefficients", ButtonType.New);
                // Seen[0] is the coefficient dialog, so the two refusals are Seen[1] and Seen[2],
                // and the third Ok closes the success message.
                Assert.Contains("لطفا تعداد را وارد کنید", dialogs.Seen[1]);
                Assert.Contains("لطفا مبلغ را وارد کنید", dialogs.Seen[2]);
            }
            Assert.Equal("ضریب 10 درصد کسورات", percentLabel);
            var rows = Field<ucGridJanusProperty>(add, "gridCoefficients").GetDataRows<BillingCoefficientView>();
            // 10% of the items total 4,000,000 is 400,000.
            Assert.Equal(400000m, rows.Single(a => a.Pro_Code == 3).Price);
            // additions 360,000 minus deductions 200,000 + 400,000
            var total = Field<ucGridJanusProperty>(add, "gridCoefficients").DG.GetTotalRow().Cells["Price"];
            // 360,000 − (200,000 + 400,000) = −240,000, and the negative total is coloured red.
            Assert.Equal(("-240,000", System.Drawing.Color.Red), (total.Text, total.FormatStyle.ForeColor));
            // Net amount = 4,000,000 − 240,000 = 3,760,000, and with nothing else applied the
            // final amount equals it.
            Assert.Equal(("4,000,000", "360,000", "3,760,000", "3,760,000"),
                (Field<sTextBox>(add, "txtTotalItems").Text, Field<sTextBox>(add, "txtAdditions").Text, Field<sTextBox>(add, "txtNetAmount").Text, Field<sTextBox>(add, "txtFinalAmount").Text));

            // the current row of the grid is the one edited or deleted
            var grid = Field<ucGridJanusProperty>(add, "gridCoefficients");
            grid.MoveToRowIndex(1);
            // The quantity typed in the coefficient dialog becomes the row's Percent.
            using (new Dialogs(coefficient => { Field<sTextBox>(coefficient, "txtQuantity").Text = "20"; Click(coefficient, "ucToolbarProperty1", ButtonType.OkAndNew); }, Ok))
                Click(add, "toolbarCoefficients", ButtonType.Edit);
            grid.MoveToRowIndex(0);
            using (new Dialogs(Yes))
                Click(add, "toolbarCoefficients", ButtonType.Delete);
            // Row 0 has been deleted. The edited row now reads 20, and coefficient 3 keeps 10.
            Assert.Equal(new[] { "2:20", "3:10" }, grid.GetDataRows<BillingCoefficientView>().Select(a => a.Pro_Code + ":" + a.Percent));
        }

        [Fact]
        public void Save_checks_the_year_before_the_items_and_stores_nothing_on_a_refusal()
        {
            var add = Show(new frmBillingAdd(false, 0));
            Field<ucContractProperty>(add, "ucContract").SetContract(Contract(2));
            // Adding 10000 moves the date one year ahead in the integer form, so it no longer
            // matches the current year.
            Field<ucDate>(add, "dateBilling").SetIntegerDate(PersianNow() + 10000);
            var messages = new List<string>();
            using (var d = new Dialogs(Ok))
            {
                // The year refusal comes first even though contract 2 has no items.
                Click(add, "toolbarMain", ButtonType.OkSave);
                messages.AddRange(d.Seen);
            }
            // With the year back in range, the save is refused next because no contract items have
            // been chosen.
            Field<ucDate>(add, "dateBilling").SetIntegerDate(PersianNow());
            using (var d = new Dialogs(Ok))
            {
                Click(add, "toolbarMain", ButtonType.OkSave);
                messages.AddRange(d.Seen);
            }
            Assert.Contains("مطابقت ندارد", messages[0]);
            Assert.Contains("آیتم های قرارداد مشخص نشده است", messages[1]);
            // Neither refusal may leave a bill behind.
            using (var db = Global.GetDB())
                Assert.Empty(db.Billings);
        }

        [Fact]
        public void Auto_code_counts_in_the_cycle_and_a_typed_code_taken_in_the_cycle_is_refused()
        {
            // The first bill takes code 1 and the second takes the next code in the cycle, 2.
            SavedBill();
            Assert.Equal(2, new BillingBll(UserStatic.CurrentUser).GetByID(SavedBill(), Global.GetDB()).Code);
            var add = NewBillWithContractItems();
            var autoCode = Field<ucAutoCodeProperty>(add, "ucAutoCode");
            // With auto code off, the typed code is used, and one already taken in the cycle is
            // refused as a duplicate.
            autoCode.chkAutoCode.Checked = false;
            autoCode.txtCode.Text = "2";
            using (var d = new Dialogs(Ok))
            {
                Click(add, "toolbarMain", ButtonType.OkSave);
                Assert.Contains("تکراری", d.Seen.Single());
            }
            // An unused code is accepted, even when it skips numbers.
            autoCode.txtCode.Text = "7";
            using (new Dialogs(Ok))
                Click(add, "toolbarMain", ButtonType.OkSave);
            using (var db = Global.GetDB())
                Assert.Equal(new[] { 1, 2, 7 }, db.Billings.OrderBy(a => a.ID).Select(a => a.Code));
        }

        [Fact]
        public void Editing_a_saved_bill_replaces_its_items_and_keeps_its_coefficients()
        {
            // The bill is saved once, then reopened for editing by ID.
            int id = SavedBill();
            var edit = Show(new frmBillingAdd(true, id));
            Assert.Equal(3, Items(edit).Count);
            Assert.Equal(2, Field<ucGridJanusProperty>(edit, "gridCoefficients").GetDataRows<BillingCoefficientView>().Count);
            // After loading, the current row is the last one, so Delete removes the personnel row.
            using (new Dialogs(Yes))
                Click(edit, "toolbarItems", ButtonType.Delete);
            using (new Dialogs(Ok))
                Click(edit, "toolbarMain", ButtonType.OkSave);
            using (var db = Global.GetDB())
            {
                var bill = new BillingBll(UserStatic.CurrentUser).GetByID(id, db);
                // The save replaces the stored items with the grid's two rows, and reprices the
                // coefficients on what remains.
                Assert.Equal(2, bill.BillingItems.Count);
                // the last row (personnel, 1,000,000) is current after loading; 9% and 5% of the remaining 3,000,000
                Assert.Equal(new[] { 150000m, 270000m }, bill.BillingProperties.Select(a => a.Price).OrderBy(a => a));
                // The edit updates the same bill instead of adding another.
                Assert.Equal(1, db.Billings.Count());
            }
        }

        [Fact]
        public void Delete_from_the_form_removes_the_bill_and_resets_the_form()
        {
            var add = Show(new frmBillingAdd(false, 0));
            // On a new, unsaved form, Delete only shows a message that there is no bill to delete.
            using (var d = new Dialogs(Ok))
            {
                Field<ucAutoCodeProperty>(add, "ucAutoCode").btnDelete.PerformClick();
                Assert.Contains("سند برای حذف جستجو نشده است", d.Seen.Single());
            }
            // Deleting the saved bill asks for confirmation, which Yes answers.
            var edit = Show(new frmBillingAdd(true, SavedBill()));
            using (new Dialogs(Yes))
                Field<ucAutoCodeProperty>(edit, "ucAutoCode").btnDelete.PerformClick();
            using (var db = Global.GetDB())
                Assert.Empty(db.Billings);
            // After the delete, the form returns to add mode, with an empty code and no items.
            Assert.Equal((false, "", 0), (edit.ForEdit, Field<ucAutoCodeProperty>(edit, "ucAutoCode").txtCode.Text, Items(edit).Count));
        }

        [Fact]
        public void Confirm_is_stored_by_the_next_save_and_finalize_back_returns_to_preparation()
        {
            int id = SavedBill();
            var edit = Show(new frmBillingAdd(true, id));
            using (new Dialogs(stamp =>
            {
                // The stamp dialog takes the confirm date, here the first day of the current
                // month.
                Field<ucDate>(stamp, "dateStamp").SetIntegerDate(PersianNow() / 100 * 100 + 1);
                Click(stamp, "ucToolbar", ButtonType.Confirm);
            }, Ok))
            {
                // Confirm changes the form only. Nothing is stored until the following OkSave,
                // which is also answered by Ok.
                Click(edit, "toolbarMain", ButtonType.Confirm);
                Click(edit, "toolbarMain", ButtonType.OkSave);
            }
            using (var db = Global.GetDB())
                Assert.Equal(((int)E.BillingMonthlyStateApproved, PersianNow() / 100 * 100 + 1), db.Billings.Select(a => Tuple.Create(a.Dom_ID_Status, a.TarikhConfirm)).Single().ToValueTuple());

            // The bill is reopened so the Custom button acts on the stored, approved state.
            edit = Show(new frmBillingAdd(true, id));
            using (new Dialogs(Yes))
                Click(edit, "toolbarMain", ButtonType.Custom);
            using (var db = Global.GetDB())
                Assert.Equal(((int)E.BillingMonthlyStatePreperation, 0), db.Billings.Select(a => Tuple.Create(a.Dom_ID_Status, a.TarikhConfirm)).Single().ToValueTuple());
            Assert.Equal((int)E.BillingMonthlyStatePreperation, Field<sComboBox>(edit, "cmbStatus").SelectedValue);
            Assert.Equal(0, Field<ucDate>(edit, "dateConfirm").GetIntegerDate());
        }

        [Fact]
        public void Closing_a_new_bill_with_items_asks_no_keeps_it_open_and_yes_discards_it()
        {
            var add = NewBillWithContractItems();
            using (var d = new Dialogs(Dialogs.Answer(DialogResult.No)))
            {
                // Closing a new bill that has items asks first. No cancels the close and keeps the
                // items.
                add.Close();
                Assert.Contains("آیا عملیات خروج را تائید می کنید", d.Seen.Single());
            }
            Assert.True(add.Visible);
            Assert.Equal(3, Items(add).Count);
            using (var d = new Dialogs(Yes))
            {
                add.Close();
                // Yes closes the form without a second question, and nothing is saved.
                Assert.Single(d.Seen);
            }
            Assert.True(add.IsDisposed);
            using (var db = Global.GetDB())
                Assert.Empty(db.Billings);
        }

        /// <summary>A key down as the message loop hands it on: the form's key processing first, then the control's own (KeyDown).</summary>
        static void Press(Control control, Keys keys)
        {
            // The message loop gives PreProcessMessage the first chance at a key, and it returns
            // true when form-level processing has handled it. Only an unhandled key is sent on to
            // WndProc. WndProc is protected, so it is reached by reflection.
            var msg = Message.Create(control.Handle, 0x100, (IntPtr)(int)keys, IntPtr.Zero);
            if (!control.PreProcessMessage(ref msg))
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { msg });
        }

        [Fact]
        public void Toolbar_shortcut_keys_click_their_button_once_and_other_keys_reach_the_form()
        {
            var add = NewBillWithContractItems();
            using (var d = new Dialogs(Ok))
            {
                // F3 triggers the save shortcut. A single success message and a single stored bill
                // show that the click happened once.
                Press(add, Keys.F3);
                Assert.Contains("عملیات با موفقیت", d.Seen.Single());
            }
            using (var db = Global.GetDB())
                Assert.Equal(3, db.Billings.Include(a => a.BillingItems).Single().BillingItems.Count);

            var saved = Show(new frmBillingAdd(true, add.MyObject.ID));
            using (var d = new Dialogs(Dialogs.Answer(DialogResult.Cancel)))
            {
                Press(saved, Keys.Control | Keys.P);
                // Ctrl+P opens the report selection dialog, which Cancel closes.
                Assert.StartsWith("FrmSelectReport|", d.Seen.Single());
            }
            // Escape is not a toolbar key and reaches the form, which then closes or hides.
            Press(saved, Keys.Escape);
            Assert.True(saved.IsDisposed || !saved.Visible);
        }

        [Fact]
        public void Kala_item_dialog_saves_with_changed_or_cancels()
        {
            var save = Show(new frmKalaItemAdd(false));
            // Save ends the dialog with OK and marks it changed. Cancel, on the edit-mode dialog,
            // ends it with Cancel and leaves it unchanged.
            Click(save, "ucToolbarProperty1", ButtonType.Save);
            var cancel = Show(new frmKalaItemAdd(true));
            Click(cancel, "ucToolbarProperty1", ButtonType.Cancel);
            Assert.Equal((DialogResult.OK, true, DialogResult.Cancel, false), (save.DialogResult, save.Changed, cancel.DialogResult, cancel.Changed));
        }
    }
}
