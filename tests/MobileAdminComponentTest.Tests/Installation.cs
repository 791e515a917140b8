using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using MobileAdminComponentTest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MobileAdminComponentTest.Tests
{
    /// <summary>
    /// A folder of installed services for one test: the services file that SERVICES_FILE names, each
    /// service's config file, databases and the mobile app config, and the forms opened on them.
    /// </summary>
    public sealed class Installation : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "diagnostic-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> forms = new List<Form>();

        public Installation()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("SERVICES_FILE", ServicesFile);
        }

        private string ServicesFile => Path.Combine(Folder, "services.txt");

        /// <summary>
        /// Lists a service with its executable in the folder; its config file is written only when settings are given.
        /// </summary>
        public void AddService(string name, string status, params string[] settings)
        {
            string exe = Path.Combine(Folder, name + ".exe");
            File.AppendAllText(ServicesFile, name + "|" + name + " display|" + status + "|\"" + exe + "\"\n");
            if (settings.Length > 0)
            {
                WriteConfig(exe + ".config", settings);
            }
        }

        /// <summary>
        /// Lists a service whose config names a database holding the given service IDs, beside which
        /// the mobile app config gives appUrl; the service's own SignalRMessageURL is SelfHostUrl.
        /// </summary>
        public string AddServiceWithDatabase(string name, string status, string appUrl, params int[] databaseServiceIds)
        {
            string database = CreateDatabase(name, "DEVICE-" + name, databaseServiceIds);
            WriteConfig(Path.Combine(Path.GetDirectoryName(database), "emsChartsWindows.exe.config"), "SignalRMessageURL", appUrl);
            AddService(name, status, "DatabasePath", database, "ServiceId", "7", "DeviceId", "", "SignalRMessageURL", SelfHostUrl);
            return database;
        }

        public const string SelfHostUrl = "http://localhost:8089/";

        /// <summary>
        /// Writes an appSettings file from key, value pairs.
        /// </summary>
        public void WriteConfig(string path, params string[] settings)
        {
            var adds = Enumerable.Range(0, settings.Length / 2).Select(i => "<add key=\"" + settings[2 * i] + "\" value=\"" + settings[2 * i + 1] + "\" />");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" + string.Concat(adds) + "</appSettings></configuration>");
        }

        /// <summary>
        /// Creates a database in a folder of its own, beside which the mobile app config goes.
        /// </summary>
        public string CreateDatabase(string name, string deviceId, params int[] serviceIds)
        {
            string path = Path.Combine(Folder, name, "mobile.db");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                Execute(connection, "create table services (service_ID integer)");
                Execute(connection, "create table mobiledb_info (DeviceID text)");
                Execute(connection, "insert into mobiledb_info values (@value)", deviceId);
                foreach (int id in serviceIds)
                {
                    Execute(connection, "insert into services values (@value)", id);
                }
            }
            return path;
        }

        private static void Execute(SqliteConnection connection, string sql, object value = null)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.Parameters.AddWithValue("@value", value ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens the tool as the program does; it scans when shown.
        /// </summary>
        public frmDiagnosticTool Open()
        {
            var form = new frmDiagnosticTool();
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public void Dispose()
        {
            forms.ForEach(form => form.Close());
            Environment.SetEnvironmentVariable("SERVICES_FILE", null);
            Directory.Delete(Folder, true);
        }
    }

    public static class FormExtensions
    {
        public static T Control<T>(this Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static TreeView Tree(this Form form) => form.Control<TreeView>("treeViewServices");

        public static List<WindowsServicesClass> Rows(this frmDiagnosticTool form) =>
            (List<WindowsServicesClass>)typeof(frmDiagnosticTool).GetField("windowsServicesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// The status of the named row of a service; fails unless exactly one row has that text.
        /// </summary>
        public static string Status(this frmDiagnosticTool form, string serviceName, string display) =>
            form.Rows().Single(row => row.ServiceName == serviceName && row.ServiceDetailsToDisplay == display).ServiceDetailsStatus;

        /// <summary>
        /// Selects a service node, or its sub node by sub task ID, and returns the error text shown for it.
        /// </summary>
        public static string Select(this Form form, string serviceName, int subTask = 0)
        {
            TreeNode node = form.Tree().Nodes.Cast<TreeNode>().Single(n => n.Text == serviceName);
            form.Tree().SelectedNode = subTask == 0 ? node : node.Nodes[subTask.ToString()];
            return form.Control<Label>("lblErrorMessage").Text;
        }

        /// <summary>
        /// Clicks the button while answering, in turn, each dialog that it opens.
        /// </summary>
        public static void ClickAnswering(this Form form, string button, params Action<Form>[] answers)
        {
            var answered = new List<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is frmDiagnosticTool) && !answered.Contains(f));
                if (dialog != null && answered.Count < answers.Length)
                {
                    answered.Add(dialog);
                    answers[answered.Count - 1]?.Invoke(dialog);
                }
            };
            timer.Start();
            form.Control<Button>(button).PerformClick();
            timer.Stop();
        }
    }
}
