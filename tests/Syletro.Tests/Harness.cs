using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AlteRia;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Syletro.Tests
{
    // What the tests share: the databases behind the SQL Server stand-in, the services run by
    // mono-service.exe from folders of their own, the head office stand-in's data, and AlteRia's form.
    static class Harness
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// These come from the environment and are null when the variables are unset.
        /// </summary>
        public static readonly string HeadOfficeUrl = Environment.GetEnvironmentVariable("HEAD_OFFICE_URL");
        public static readonly string HeadOfficeData = Environment.GetEnvironmentVariable("HEAD_OFFICE_DATA");
        public static readonly string MasterPass = Environment.GetEnvironmentVariable("HEAD_OFFICE_MASTER_PASS");

        public static DataTable Pos(string batch)
        {
            // The instance name is resolved to a port through the SQL Browser lookup on UDP 1434.
            return Sql(@"localhost\JKSOFT", "JKRTDB", batch);
        }

        public static DataTable Inventory(string batch)
        {
            return Sql(@"localhost\GARLATO", "JKTTDB", batch);
        }

        static DataTable Sql(string server, string database, string batch)
        {
            var table = new DataTable();
            using (var conn = new SqlConnection("Server = " + server + "; Database = " + database + "; Integrated Security = True;"))
            {
                // Fill opens and closes the connection itself and keeps only the first result set,
                // so a batch that returns no rows gives an empty table.
                new SqlDataAdapter(batch, conn).Fill(table);
            }
            return table;
        }

        public static string NewFolder()
        {
            // A GUID in "N" format is 32 hex digits, so each call gets a folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "syletro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A folder laid out as AlteRia installs a service: its exe and log/.
        public static string ServiceFolder(string exe)
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "log"));
            File.Copy(Path.Combine(Bin, exe), Path.Combine(folder, exe));
            return folder;
        }

        public static Process StartService(string folder, string exe)
        {
            // -d sets the service's directory, and a lock file inside that folder keeps services
            // in separate folders from sharing one lock.
            var start = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/mono-service.exe -d:\"" + folder + "\" -l:\"" + Path.Combine(folder, "lock") + "\" \"" + exe + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = folder,
            };
            return Process.Start(start);
        }

        // SIGTERM, which mono-service turns into OnStop.
        public static void StopService(Process service)
        {
            Process.Start("kill", "-TERM " + service.Id).WaitForExit();
            Xunit.Assert.True(service.WaitForExit(30000), "the service did not stop");
        }

        public static string Log(string folder)
        {
            // The file name is today's date as eight digits, yyyyMMdd, so a service that logs
            // across midnight writes to another file.
            string file = Path.Combine(folder, "log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        public static string WaitForLog(string folder, string text)
        {
            // Polls every 100 ms, up to 300 times (about 30 seconds), and returns the log whether
            // or not the text appeared; the caller does the asserting.
            for (int i = 0; i < 300 && !Log(folder).Contains(text); i++)
            {
                Thread.Sleep(100);
            }
            return Log(folder);
        }

        // Runs a test on a thread of its own with AlteRia's form shown, pointed at the head office
        // stand-in, from a current directory of its own (AlteRia's base directory is relative here).
        public static void WithForm(Action<frmMain> test, bool loggedIn = true)
        {
            Exception error = null;
            AlteRia.Properties.Settings.Default["baseAPIAddress"] = HeadOfficeUrl;
            string directory = Environment.CurrentDirectory;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new frmMain())
                    {
                        form.Show();
                        Application.DoEvents();
                        // The tabs are enabled directly, bypassing the login.
                        Control<TabControl>(form, "tcMain").Enabled = loggedIn;
                        test(form);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // The current directory is process-wide, so it is switched only while the form thread
            // runs and restored after Join.
            Environment.CurrentDirectory = NewFolder();
            // Windows Forms and the clipboard need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Environment.CurrentDirectory = directory;
            if (error != null)
            {
                // Rethrows on the test's thread while keeping the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static T Control<T>(frmMain form, string name)
        {
            // Throws a NullReferenceException if no private instance field has this name.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Calls one of the form's event handlers as its control would.
        public static void Click(frmMain form, string handler)
        {
            try
            {
                typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so that tests see the handler's own exception
                // type, such as WebException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        // Clicks, answering each message box the handler shows with the next answer; returns their texts.
        public static List<string> ClickAnswering(frmMain form, string handler, params DialogResult[] answers)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on this thread's message loop, which keeps running while
            // a handler's modal box is open, so the boxes get answered from inside the handler.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // The nth box gets the nth answer and any later box gets OK; with answers Yes
                    // and No, the third box would get OK.
                    box.DialogResult = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                Click(form, handler);
            }
            finally
            {
                // Disposing stops the ticks once the handler returns, so the list holds only the
                // boxes that this click showed.
                timer.Dispose();
            }
            return texts;
        }
    }
}
