using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALSARIA.Entity;
using ALSARIA.Static;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Billing.Tests
{
    /// <summary>Each test gets its own temporary database, created and seeded as the program does.</summary>
    public abstract class TestBase : IDisposable
    {
        readonly string _path = Path.Combine(Path.GetTempPath(), "billing-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected TestBase()
        {
            HesabdariDBDataContext.ConnectionString = "Data Source=" + _path;
            SettingStatic.ActiveSystems = "Billing,Finance,CirculationDaily";
            SettingStatic.IsNozooli = false;
        }

        /// <summary>Opens the database the way the program's start does, and signs in the admin.</summary>
        protected static void Start()
        {
            Global.EnsureDatabase();
            using (var db = Global.GetDB())
                UserStatic.CurrentUser = db.Karbaran.First(a => a.IsAdmin);
        }

        public void Dispose()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            try { File.Delete(_path); } catch (IOException) { }
        }

        protected static T Field<T>(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        protected static void Pump(Func<bool> until = null, int ms = 3000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            } while (DateTime.Now < end && (until == null || !until()));
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump(null, 300);
            return form;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while a test runs, in order: a 200 ms timer finds the
    /// newest modal form and hands it to the next step. Every dialog seen is described in Seen.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        readonly Queue<Action<Form>> _steps;
        readonly HashSet<Form> _handled = new HashSet<Form>();
        readonly Timer _timer = new Timer { Interval = 200 };

        public List<string> Seen { get; } = new List<string>();

        public Dialogs(params Action<Form>[] steps)
        {
            _steps = new Queue<Action<Form>>(steps);
            _timer.Tick += Tick;
            _timer.Start();
        }

        public static Action<Form> Answer(DialogResult result) => f => f.DialogResult = result;

        void Tick(object sender, EventArgs e)
        {
            var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_handled.Contains(f));
            if (modal == null)
                return;
            _handled.Add(modal);
            Seen.Add(Describe(modal));
            if (_steps.Count == 0)
            {
                Seen.Add("unexpected");
                modal.DialogResult = DialogResult.Cancel;
                return;
            }
            // Run outside the tick, so the timer goes on answering dialogs that this step opens.
            var step = _steps.Dequeue();
            modal.BeginInvoke(new Action(() => step(modal)));
        }

        /// <summary>The form's type, title and text fields (a message box keeps its text in one).</summary>
        static string Describe(Form f)
        {
            var texts = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(a => a.FieldType == typeof(string)).Select(a => a.GetValue(f) as string);
            return f.GetType().Name + "|" + f.Text + "|" + string.Join("|", texts) + "|" + string.Join("|", Texts(f));
        }

        static IEnumerable<string> Texts(Control c) => c.Controls.Cast<Control>().SelectMany(a => new[] { a.Text }.Concat(Texts(a)));

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
