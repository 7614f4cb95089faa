using System;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Static;
using ALSARIA.Trade.Billing.OperationFolder;
using ALSARIA.Trade.Billing.OperationFolder.ContractCostFolder;

namespace ALSARIA.Trade.Billing
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm(args));
        }

        /// <summary>
        /// Creates or opens the database, signs in the admin user and builds the first screen:
        /// the billing list, or with the argument costbill the cost-bill list.
        /// </summary>
        public static Form CreateMainForm(string[] args)
        {
            Global.EnsureDatabase();
            using (var db = Global.GetDB())
                UserStatic.CurrentUser = db.Karbaran.First(a => a.IsAdmin);
            if (args.Any(a => a.Equals("costbill", StringComparison.OrdinalIgnoreCase)))
                return new frmCostBillList();
            return new frmBillingView(false);
        }
    }
}
