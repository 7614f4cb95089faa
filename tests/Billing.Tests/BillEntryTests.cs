using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Entity;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Control;
using ALSARIA.UserControls;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Billing.Tests
{
    public class BillEntryTests : TestBase
    {
        public BillEntryTests()
        {
            Start();
        }

        static int ContractID(int code)
        {
            using (var db = Global.GetDB())
                return db.Contracts.Single(a => a.Code == code).ID;
        }

        static void Click(Form form, string toolbar, ButtonType type) => Field<ucToolbarProperty>(form, toolbar).Button(type).PerformClick();

        [Fact]
        public void New_bill_from_the_list_stores_its_items_and_coefficients()
        {
            var list = Show(new frmBillingView(false));
            using (var dialogs = new Dialogs(
                add =>
                {
                    Field<ucContractProperty>(add, "ucContract").SetContract(ContractID(1));
                    Click(add, "toolbarItems", ButtonType.New);
                    Click(add, "toolbarMain", ButtonType.OkSave);
                },
                select =>
                {
                    var grid = Field<ucGridJanusProperty>(select, "ucGridJanusProperty1");
                    grid.btnSelectAll.Checked = true;
                    Click(select, "ucToolbarProperty1", ButtonType.Select);
                },
                Dialogs.Answer(DialogResult.OK)))
            {
                Click(list, "toolbar", ButtonType.Add);
                Assert.Equal(3, dialogs.Seen.Count);
                Assert.Contains("عملیات با موفقیت", dialogs.Seen[2]);
            }
            using (var db = Global.GetDB())
            {
                var bill = db.Billings.Include(a => a.BillingItems).Include(a => a.BillingProperties).Single();
                Assert.Equal(1, bill.Code);
                Assert.Equal(3, bill.BillingItems.Count);
                Assert.Equal(new[] { 360000m, 200000m }, bill.BillingProperties.Select(a => a.Price));
            }
            Assert.Equal(1, Field<ucGridJanusProperty>(list, "grid").DG.RowCount);
        }
    }
}
