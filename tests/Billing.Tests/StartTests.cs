/*
 * Checks that the program's start path creates the database and opens the billing list by default,
 * or the cost-bill list when given costbill, each with data bound to its grid.
 */
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Trade.Billing;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder;
using ALSARIA.UserControls;
using Xunit;

namespace Billing.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void Start_creates_the_database_and_opens_each_list()
        {
            using (var form = Program.CreateMainForm(new string[0]))
            {
                Assert.IsType<frmBillingView>(form);
                Show(form);
                Assert.NotNull(Field<ucGridJanusProperty>(form, "grid").DataSource);
            }
            using (var db = Global.GetDB())
            {
                // Startup seeds an admin user, two finance cycles and two organizations.
                Assert.True(db.Karbaran.Single(a => a.UserName == "admin").IsAdmin);
                Assert.Equal(2, db.Finance_Cycles.Count());
                Assert.Equal(2, db.Organizations.Count());
            }
            using (var form = Program.CreateMainForm(new[] { "costbill" }))
            {
                Assert.IsType<frmCostBillList>(form);
                Show(form);
                var grid = Field<ucGridJanusProperty>(form, "ucGridJanusProperty1");
                // The cost-bill list binds its grid in the background, so the test pumps until the
                // data source is set.
                Pump(() => grid.DataSource != null);
                Assert.NotNull(grid.DataSource);
            }
        }
    }
}
