/*
 * Runs the sales sync as a Windows service on two timers. OnStart reads config.xml into static
 * fields, arms the sync timer at syncInterval hours and the maintenance timer for 01:00, then runs
 * a first sync on the start thread. Each sync disables the sync timer, calls the SyncFunctions
 * steps in order and re-enables the timer at the end, so ticks do not overlap, and OnStop waits
 * for that re-enable. The maintenance timer runs sp_updatestats once a day and reschedules itself;
 * all state is in static fields shared by both timers' handlers.
 */
namespace DorleRo
{
    using DorleRo.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.ServiceProcess;
    using System.Xml;
    public partial class svcDorleRo : ServiceBase
    {
        /// <summary>
        /// Both timers are created in the constructor; OnStart replaces syncTimer with a new
        /// instance and only adjusts maintenanceTimer.
        /// </summary>
        private static System.Timers.Timer syncTimer;
        private static System.Timers.Timer maintenanceTimer;
        private static string franchiseName;
        private static string location;
        private static string pass;
        private static string serverHost;
        private static int syncInterval;
        private static DateTime syncStartDate;
        /// <summary>
        /// Connection for the current sync pass; SyncTask replaces it with a fresh, unopened one at
        /// the start of each pass and disposes it at the end.
        /// </summary>
        private static SqlConnection JKConn;
        private static string configFilePath;
        /// <summary>
        /// A directory under the base directory; each day's entries are appended to a yyyyMMdd.txt
        /// file inside it, and StreamWriter throws if the directory does not exist.
        /// </summary>
        private static string logFilePath;

        public svcDorleRo()
        {
            InitializeComponent();
            // Placeholder intervals; no handler is attached yet and both timers stay disabled
            // until OnStart.
            syncTimer = new System.Timers.Timer(14400000);
            syncTimer.Enabled = false;

            maintenanceTimer = new System.Timers.Timer(999999999);
            maintenanceTimer.Enabled = false;

            // Built from the base directory, so neither path depends on the process's working
            // directory.
            configFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
            logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
        }

        private static SqlConnection getSQLConnection()
        {
            // Targets the named instance JKSOFT on serverHost with Windows authentication, as the
            // service account. The connection is returned closed, and the SyncFunctions queries
            // open it through SqlDataAdapter.Fill.
            return new SqlConnection("Server = " + serverHost + @"\JKSOFT; Database = JKRTDB; Integrated Security = True;");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                {
                    logSW.WriteLine("[START - V " + Settings.Default.Version + "] - " + DateTime.Now.ToString());
                }

                //Load configurations
                if (!File.Exists(configFilePath))
                {
                    // This and any other failure in the try ends in the handler below, which logs
                    // the error and exits the process with code 1.
                    throw new IOException("Configuration file not found!");
                }

                XmlDocument ConfigXML = new XmlDocument();
                ConfigXML.Load(configFilePath);

                // SelectSingleNode returns null for a missing element, so each of these elements
                // must exist or the read throws and the service exits.
                franchiseName = ConfigXML.SelectSingleNode("/SalesReportConfig/franchiseName").InnerText;
                location = ConfigXML.SelectSingleNode("/SalesReportConfig/location").InnerText;
                pass = ConfigXML.SelectSingleNode("/SalesReportConfig/pass").InnerText;
                serverHost = ConfigXML.SelectSingleNode("/SalesReportConfig/serverHost").InnerText;
                syncInterval = Convert.ToInt32(ConfigXML.SelectSingleNode("/SalesReportConfig/syncInterval").InnerText);

                // A missing or unreadable syncStartDate falls back to a fixed default date instead
                // of stopping the service.
                try
                {
                    syncStartDate = Convert.ToDateTime(ConfigXML.SelectSingleNode("/SalesReportConfig/syncStartDate").InnerText);
                }
                catch
                {
                    syncStartDate = Convert.ToDateTime("2018-01-01");
                }
                bool isConfigured = Convert.ToBoolean(ConfigXML.SelectSingleNode("/SalesReportConfig/configured").InnerText);

                // A new timer replaces the constructor's, so the Elapsed handler is attached
                // exactly once, to this instance.
                syncTimer = new System.Timers.Timer(14400000);
                syncTimer.Elapsed += new System.Timers.ElapsedEventHandler(syncTimerTick);
                // Hours to milliseconds: syncInterval 4 gives 14,400,000. Zero or less makes the
                // setter throw. Above 596 the int product overflows to a negative value, which
                // also throws. Either throw exits the service.
                syncTimer.Interval = syncInterval * 3600000;
                // Stays off here; SyncTask enables it when the first sync finishes, so the first
                // interval is counted from then.
                syncTimer.Enabled = false;

                //maintance timer
                double timetotomorrow = (DateTime.Today.AddDays(1).AddHours(1) - DateTime.Now).TotalMilliseconds;

                // Milliseconds until 01:00 tomorrow: starting at 22:00 gives 3 hours, or
                // 10,800,000 ms. Starting at 00:30 gives 24.5 hours, skipping that night's 01:00.
                maintenanceTimer.Interval = timetotomorrow;
                maintenanceTimer.Elapsed += new System.Timers.ElapsedEventHandler(maintenanceTimerTick);
                maintenanceTimer.Enabled = true;

                if (!isConfigured)
                {
                    throw new Exception("Not configured");
                }

                using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                {
                    logSW.WriteLine("  Loaded configuration file");

                }
            }
            catch (Exception ex)
            {
                using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                {
                    logSW.WriteLine("[ERROR]");
                    logSW.WriteLine(ex.ToString());
                    logSW.WriteLine("[STOP] - " + DateTime.Now.ToString());
                }
                // Ends the whole process instead of returning from OnStart, so no sync runs.
                Environment.Exit(1);
            }

            using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
            {
                logSW.WriteLine(" +Ready to sync");
            }
            // The first sync runs synchronously, so OnStart returns only after it finishes.
            SyncTask();
        }

        protected override void OnStop()
        {
            // SyncTask keeps syncTimer disabled while it works, so this loop polls every 2 seconds
            // until any running sync has re-enabled it.
            while (!syncTimer.Enabled)
            {
                System.Threading.Thread.Sleep(2000);
            }

            using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
            {
                logSW.WriteLine("[STOP] - " + DateTime.Now.ToString());
            }
        }

        protected static void syncTimerTick(Object source, System.Timers.ElapsedEventArgs e)
        {
            SyncTask();
        }

        protected static void maintenanceTimerTick(Object source, System.Timers.ElapsedEventArgs e)
        {
            runMaintenance();
        }

        /// <summary>
        /// Runs sp_updatestats, SQL Server's procedure for refreshing statistics, on the local
        /// JKSOFT instance and logs the outcome. The finally block reschedules it for the next
        /// 01:00 whether it succeeded or not.
        /// </summary>
        protected static void runMaintenance()
        {
            // Disabled first so the timer cannot fire again while the procedure runs.
            maintenanceTimer.Enabled = false;
            // A connection of its own, so a sync running on the other timer keeps the shared one.
            SqlConnection JKConn = null;

            try
            {
                JKConn = new SqlConnection(@"Server = localhost\JKSOFT; Database = JKRTDB; Integrated Security = True;");
                SqlCommand sp_cmd = new SqlCommand("exec sp_updatestats", JKConn);
                JKConn.Open();
                sp_cmd.ExecuteNonQuery();
                JKConn.Close();
                JKConn.Dispose();

                using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                {
                    logSW.WriteLine(" +Sp update stats ran successfully");
                }
            }
            catch
            {
                try
                {
                    // Close and Dispose each get their own try, so neither a null connection left
                    // by a failed constructor nor an error from one call stops the failure being
                    // logged.
                    JKConn.Close();
                }
                catch
                {
                    //ignore
                }
                try
                {
                    JKConn.Dispose();
                }
                catch
                {
                    //ignore
                }

                using (StreamWriter logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                {
                    logSW.WriteLine(" +Sp update stats unsuccessfull");
                }
            }
            finally
            {
                //reset timer (repeat daily at 1am)
                double timetotomorrow = (DateTime.Today.AddDays(1).AddHours(1) - DateTime.Now).TotalMilliseconds;

                // The interval is recomputed on every run, so the schedule stays tied to 01:00.
                maintenanceTimer.Interval = timetotomorrow;
                maintenanceTimer.Enabled = true;
            }
        }

        /// <summary>
        /// One sync pass: ask the server for missing days, total them from the database, upload
        /// them, then send the confirmation. An exception from any step is logged and ignored, so
        /// the cleanup still runs and the timer is re-enabled for the next tick.
        /// </summary>
        private static void SyncTask()
        {
            StreamWriter logSW;
            logSW = new StreamWriter(Path.Combine(logFilePath, DateTime.Now.ToString("yyyyMMdd") + ".txt"), true);
            // Disabled once the log is open, so a failed open leaves the timer running, and ticks
            // cannot stack up while a sync is running. The last line re-enables it.
            syncTimer.Enabled = false;

            try
            {
                logSW.WriteLine(" Establishing DB connection");
                logSW.Flush();

                // A fresh connection for every pass; it stays closed here because each
                // SqlDataAdapter.Fill opens and closes it around its query.
                JKConn = getSQLConnection();

                logSW.WriteLine(" Retrieving Sales Dates");
                logSW.Flush();
                List<string> missingDates = SyncFunctions.getMissingSalesDates(franchiseName, location, pass, syncStartDate, logSW);
                logSW.WriteLine(" Retrieved Sales Dates");
                logSW.Flush();

                // An empty list, which is also what an unreachable server produces, skips the
                // database and upload steps; the confirmation below still runs.
                if (missingDates.Count > 0)
                {
                    //Sync Sales
                    logSW.WriteLine(" Retrieving Missing Sales Data");
                    logSW.Flush();
                    DataTable DTSales = SyncFunctions.getSalesData(JKConn, missingDates, logSW);
                    logSW.WriteLine(" Retrieved Missing Sales Data");
                    logSW.Flush();


                    //Send to Server
                    logSW.WriteLine(" Sending Sales Data to server");
                    logSW.Flush();
                    SyncFunctions.pushSales(franchiseName, location, pass, DTSales, logSW);
                    logSW.WriteLine(" Sent Sales Data to server");
                    logSW.Flush();

                    // The table is cleared and disposed once it is sent, since the next pass
                    // builds a new one.
                    DTSales.Clear();
                    DTSales.Dispose();
                }
                else
                {
                    logSW.WriteLine(" No new sales report to send.  Skipping");
                }
                logSW.Flush();


                //sync anciliary data
                SyncFunctions.remoteUploadConfirm(JKConn, franchiseName, location, pass, logSW);




                missingDates.Clear();

                logSW.WriteLine("[COMPLETE] - " + DateTime.Now.ToString());

            }
            catch (Exception ex)
            {
                // A failure at any step skips the rest of the pass, including the confirmation,
                // but not the cleanup below.
                logSW.WriteLine(ex.ToString());
                logSW.WriteLine(" [ERROR - IGNORED]");
                logSW.Flush();
            }

            //cleanup
            try
            {
                // Each cleanup step has its own try, so a failure in one still lets the timer be
                // re-enabled at the end.
                JKConn.Dispose();
            }
            catch
            {
                //ignore
            }

            try
            {
                logSW.Flush();
            }
            catch
            {
                //ignore
            }

            try
            {
                logSW.Dispose();
            }
            catch
            {
                //ignore
            }

            // Re-enabling restarts the interval count, so the next sync comes a full syncInterval
            // after this pass ends, not after it started.
            syncTimer.Enabled = true;
        } 
    }
}
