/*
 * Builds two report dialogs in code. FrmSelectReport lists the Report rows of one ReportType and
 * returns the chosen ID through SelectedId with DialogResult.OK. FrmReportPreview takes such an ID
 * and a ReportSettingModelView and shows the parameters, the rows of the report's SqlText and each
 * detail's data, each on its own tab. Each form opens its own context through Global.GetDB and
 * disposes it inside the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALSARIA.Controls;
using ALSARIA.Entity;
using ALSARIA.Enums;
using ALSARIA.ReportGenerator_BLL.Models;

namespace ALSARIA.ReportGenerator
{
    /// <summary>انتخاب یکی از گزارش های تعریف شده برای یک نوع گزارش</summary>
    public class FrmSelectReport : frmBase
    {
        /// <summary>
        /// The list binds whole Report objects and shows their Title; Choose reads SelectedItem,
        /// not SelectedValue.
        /// </summary>
        readonly ListBox lstReports = new ListBox { Name = "lstReports", Dock = DockStyle.Fill, DisplayMember = "Title", ValueMember = "ID" };

        public int SelectedId { get; private set; }

        public FrmSelectReport(ReportType reportType, ReportSettingModelView setting)
        {
            Text = "انتخاب گزارش";
            ClientSize = new System.Drawing.Size(360, 260);
            // ToList runs the query before the context is disposed, so the list box holds plain
            // objects in ID order.
            using (var db = Global.GetDB())
                lstReports.DataSource = db.Reports.Where(a => a.ReportType == (int)reportType).OrderBy(a => a.ID).ToList();
            var btnOk = new Button { Name = "btnOk", Text = "تائید", Dock = DockStyle.Bottom };
            var btnCancel = new Button { Name = "btnCancel", Text = "انصراف", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => Choose();
            lstReports.DoubleClick += (s, e) => Choose();
            Controls.Add(lstReports);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Enter runs Choose through btnOk, and Escape closes the dialog through btnCancel's
            // Cancel result.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        void Choose()
        {
            // With nothing selected the dialog stays open and SelectedId keeps 0.
            if (!(lstReports.SelectedItem is Report report))
                return;
            SelectedId = report.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// Stand-in for the report renderer: shows the report's title, its parameters, the rows of
    /// its SQL (named parameters taken from LstParam) and the rows of each detail, in plain grids.
    /// </summary>
    public class FrmReportPreview : frmBase
    {
        public FrmReportPreview(int reportId, ReportSettingModelView setting)
        {
            ClientSize = new System.Drawing.Size(760, 480);
            var tabs = new TabControl { Name = "tabs", Dock = DockStyle.Fill };
            // A null LstParam is read as empty, so the parameters tab still appears, with no rows.
            var parameters = setting.LstParam ?? new Dictionary<string, object>();
            AddGrid(tabs, "gridParams", "پارامترها", parameters.Select(a => new { Name = a.Key, Value = a.Value }).ToList());
            using (var db = Global.GetDB())
            {
                var report = db.Reports.Find(reportId);
                Text = report?.Title ?? "گزارش";
                if (!string.IsNullOrEmpty(report?.SqlText))
                {
                    using (var cnn = HesabdariDBDataContext.OpenConnection())
                    using (var cmd = cnn.CreateCommand())
                    {
                        cmd.CommandText = report.SqlText;
                        // Only entries whose name, with an @ in front, appears in the SQL text are
                        // bound; dictionary keys are written without the @.
                        foreach (var param in parameters.Where(a => report.SqlText.Contains("@" + a.Key)))
                        {
                            var p = cmd.CreateParameter();
                            p.ParameterName = "@" + param.Key;
                            p.Value = param.Value;
                            cmd.Parameters.Add(p);
                        }
                        var table = new DataTable();
                        // DataTable.Load takes its column names from the query's aliases; the
                        // reader is closed before the command and connection are disposed.
                        using (var reader = cmd.ExecuteReader())
                            table.Load(reader);
                        AddGrid(tabs, "gridSql", report.Title, table);
                    }
                }
            }
            foreach (var detail in setting.Details ?? new List<ReportSettingDetailModelView>())
                AddGrid(tabs, "grid" + detail.DataSourceName, detail.DataSourceName, detail.LstData);
            // The tabs are added before the label because docked controls lay out from the last
            // one added. The label therefore claims the top and the Fill tab control takes the
            // rest.
            Controls.Add(tabs);
            Controls.Add(new Label { Name = "lblTitle", Text = Text, Dock = DockStyle.Top, Height = 28, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        /// <summary>
        /// Each call appends one read-only tab; the grid binds either a list or a DataTable.
        /// </summary>
        static void AddGrid(TabControl tabs, string name, string title, object data)
        {
            var page = new TabPage(title);
            page.Controls.Add(new DataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = data });
            tabs.TabPages.Add(page);
        }
    }
}
