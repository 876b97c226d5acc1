/*
 * Tests the sales report service both as a running process and by calling its sync, maintenance,
 * timer and stop code directly. Sales data is seeded into the POS database with Pos. The service
 * runs against a test head office whose saved files show what was sent. Members that are not
 * public are reached by reflection. Run unwraps the reflection exception so that tests see the
 * real exception type. The one test that changes the static API address puts the old value back in
 * finally, because static state lives on for the other tests in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using DorleRo;
using Xunit;
using static Syletro.Tests.Harness;

namespace Syletro.Tests
{
    public class SalesReportTests
    {
        const string Exe = "Syletro Sales Report.exe";

        static string Config(string configured, string syncStartDate)
        {
            // A fresh GUID in the franchise name gives each run its own head office folder, so
            // report files left by earlier runs are never counted.
            return "<SalesReportConfig><franchiseName>Franchise " + Guid.NewGuid().ToString("N") + "</franchiseName><location>Main Street</location><pass>key</pass><serverHost>localhost</serverHost><syncInterval>4</syncInterval><syncStartDate>" + syncStartDate + "</syncStartDate><configured>" + configured + "</configured></SalesReportConfig>";
        }

        // Two invoices on the day: one paid in cash and by card, one on custom payment 1.
        static string Sales(DateTime day, string idn)
        {
            // The payments are stamped at mid-morning, well inside the day, so they never fall on
            // a day boundary.
            string at = day.ToString("yyyy-MM-dd") + " 10:00:00";
            return "INSERT INTO qtActiveInvoice VALUES ('A" + idn + "', 1.5, 2, 20), ('B" + idn + "', 0, 1, 10);" +
                "INSERT INTO qtActivePayment VALUES (" + idn + "1, 'A" + idn + "', 'CS', 10, '" + at + "'), (" + idn + "1, 'A" + idn + "', 'CC', 12.5, '" + at + "'), (" + idn + "2, 'B" + idn + "', 'C1', 11, '" + at + "');";
        }

        [Theory]
        [InlineData(null, "Configuration file not found!")]
        [InlineData("false", "Not configured")]
        public void StartStopsWhenNotConfigured(string configured, string error)
        {
            string folder = ServiceFolder(Exe);
            // With null no config file is written at all, which must be reported differently from
            // a file whose configured flag is false.
            if (configured != null)
            {
                File.WriteAllText(Path.Combine(folder, "config.xml"), Config(configured, "2026-01-01"));
            }
            var service = StartService(folder, Exe);
            // The service has to exit on its own within 30 s with code 1, and its log must hold
            // the error, the expected reason and the stop marker.
            Assert.True(service.WaitForExit(30000));
            Assert.Equal(1, service.ExitCode);
            string log = Log(folder);
            Assert.Contains("[ERROR]", log);
            Assert.Contains(error, log);
            Assert.Contains("[STOP]", log);
        }

        [Fact]
        public void DailyTotalsPerPaymentTypeWithDiscountTaxAndNetSales()
        {
            Pos("DELETE FROM qtActivePayment; DELETE FROM qtActiveInvoice;" + Sales(new DateTime(2026, 3, 1), "1") +
                "INSERT INTO qtActiveInvoice VALUES ('C', 0.5, 0.25, 4.75), ('D', 0, 0, 100);" +
                "INSERT INTO qtActivePayment VALUES (3, 'C', 'CS', 4.5, '2026-03-02 23:59:59'), (4, 'D', 'CC', 100, '2026-03-03 00:00:00');");
            var log = new StreamWriter(new MemoryStream());
            using (var conn = new SqlConnection(@"Server = localhost\JKSOFT; Database = JKRTDB; Integrated Security = True;"))
            {
                // The log writer goes to a memory stream, so nothing is written to disk during
                // this direct call.
                DataTable sales = SyncFunctions.getSalesData(conn, new List<string> { "2026-03-01", "2026-03-02" }, log);

                Assert.Equal(2, sales.Rows.Count);
                Assert.Equal(new DateTime(2026, 3, 1), Convert.ToDateTime(sales.Rows[0]["salesDate"]));
                // Row values follow the column order after the date: cash 10, card 12.5, four zero
                // columns, custom 1 at 11, then discount 1.5 (invoice A) and tax 3 (2 + 1). The
                // expected net 31.5 equals the invoice totals 20 + 10 plus the 1.5 discount, just
                // as 4.75 + 0.5 gives the 5.25 on the next row.
                Assert.Equal(new decimal[] { 10, 12.5m, 0, 0, 0, 11, 0, 0, 1.5m, 3, 31.5m }, Totals(sales.Rows[0]));
                Assert.Equal(new decimal[] { 4.5m, 0, 0, 0, 0, 0, 0, 0, 0.5m, 0.25m, 5.25m }, Totals(sales.Rows[1]));

                Pos("INSERT INTO qtActivePayment VALUES (5, 'D', 'XX', 1, '2026-03-04 12:00:00');");
                // A payment with the code XX on a requested day makes the call throw a plain
                // Exception with this message.
                var e = Assert.Throws<Exception>(() => SyncFunctions.getSalesData(conn, new List<string> { "2026-03-04" }, log));
                Assert.Equal("Cannot connect to Database", e.Message);
            }
        }

        static decimal[] Totals(DataRow row)
        {
            var totals = new decimal[11];
            for (int i = 0; i < 11; i++)
            {
                // Column 0 is the sales date, so the eleven totals are read from columns 1 to 11.
                totals[i] = Convert.ToDecimal(row[i + 1]);
            }
            return totals;
        }

        [Fact]
        public void MaintenanceTickUpdatesStatistics()
        {
            new svcDorleRo();
            if (Directory.Exists(Path.Combine(Bin, "log")))
            {
                // Deleting and recreating the log folder next to the binaries leaves only this
                // run's maintenance lines for Log to read.
                Directory.Delete(Path.Combine(Bin, "log"), true);
            }
            Directory.CreateDirectory(Path.Combine(Bin, "log"));
            // runMaintenance is a private static method, so it is found by binding flags and
            // invoked with no target and no arguments.
            typeof(svcDorleRo).GetMethod("runMaintenance", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Contains(" +Sp update stats ran successfully", Log(Bin));
        }

        static object Run(string method, object service = null)
        {
            try
            {
                return typeof(svcDorleRo).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(service, null);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets Assert.Throws match the type thrown inside
                // the method instead of TargetInvocationException.
                throw e.InnerException;
            }
        }

        // The log held open, as a running sync holds it, or as maintenance holds it while it writes.
        [Fact]
        public void TimersStayArmedWhenTheLogIsHeldSoStopEnds()
        {
            var service = new svcDorleRo();
            // The timers are static fields, so they are shared with every other instance and test
            // in the process.
            var syncTimer = (System.Timers.Timer)typeof(svcDorleRo).GetField("syncTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var maintenanceTimer = (System.Timers.Timer)typeof(svcDorleRo).GetField("maintenanceTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(Path.Combine(Bin, "log"));
            syncTimer.Enabled = true;
            // Today's log file is opened for appending and held open, so both calls below fail
            // with IOException when they try to write to it.
            using (new StreamWriter(Path.Combine(Bin, "log", DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
            {
                Assert.Throws<IOException>(() => Run("runMaintenance"));
                Assert.Throws<IOException>(() => Run("SyncTask"));
            }
            // Even after both failures, each timer is still enabled.
            Assert.True(maintenanceTimer.Enabled);
            Assert.True(syncTimer.Enabled);
            // OnStop runs on a worker thread and has to return within 10 s; otherwise the stop is
            // reported as having hung.
            Assert.True(Task.Run(() => Run("OnStop", service)).Wait(10000), "the service did not stop");
            // Both timers are switched off so that they cannot fire into later tests that share
            // the static fields.
            maintenanceTimer.Enabled = syncTimer.Enabled = false;
        }

        // The first request is dropped without an answer; the second is answered.
        [Fact]
        public void MissingDatesAreAskedForAgainAfterANetworkError()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18481/salesReport/");
            listener.Start();
            var bodies = new List<string>();
            Task.Run(() =>
            {
                // The first request is aborted without any answer, which gives the client a
                // network error that it has to recover from by asking again.
                listener.GetContext().Response.Abort();
                var context = listener.GetContext();
                // Only the second request's body is recorded, which is why Assert.Single below
                // expects exactly one.
                bodies.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                var answer = Encoding.UTF8.GetBytes("<DorleRoAPIResponse><missingDates><date>2026-03-01</date></missingDates></DorleRoAPIResponse>");
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });
            FieldInfo apiAddress = typeof(SyncFunctions).GetField("apiAddress", BindingFlags.NonPublic | BindingFlags.Static);
            object setting = apiAddress.GetValue(null);
            // The static address is pointed at the local listener for this test alone and restored
            // in finally.
            apiAddress.SetValue(null, "http://127.0.0.1:18481/salesReport/");
            try
            {
                var dates = SyncFunctions.getMissingSalesDates("Franchise", "Main Street", "key", new DateTime(2026, 3, 1), new StreamWriter(new MemoryStream()));
                Assert.Equal(new[] { "2026-03-01" }, dates);
                // The retried request still carries the franchise name that was passed in.
                Assert.Contains("<franchiseName>Franchise</franchiseName>", Assert.Single(bodies));
            }
            finally
            {
                apiAddress.SetValue(null, setting);
                listener.Close();
            }
        }

        [Fact]
        public void SyncSendsEachMissingDayAndConfirms()
        {
            DateTime today = DateTime.Today;
            // Sales are seeded three days ago, yesterday and today, with no sales two days ago;
            // the three preference rows give the custom payment type names.
            Pos("DELETE FROM qtActivePayment; DELETE FROM qtActiveInvoice; DELETE FROM sPreference;" + Sales(today.AddDays(-3), "1") + Sales(today.AddDays(-1), "2") + Sales(today, "3") +
                "INSERT INTO sPreference VALUES ('CustomPaymentTypeName1', 'House Account', '2026-01-01 00:00:00'), ('CustomPaymentTypeName2', 'Custom 2', '2025-01-01 00:00:00'), ('CustomPaymentTypeName3', 'Gift Voucher', '2025-06-01 00:00:00');");
            string folder = ServiceFolder(Exe);
            // Syncing starts three days back, so the days owed are three days ago, two days ago
            // and yesterday; today is not sent.
            string config = Config("true", today.AddDays(-3).ToString("yyyy-MM-dd"));
            File.WriteAllText(Path.Combine(folder, "config.xml"), config);
            var exeConfig = new XmlDocument();
            exeConfig.Load(Path.Combine(Bin, Exe + ".config"));
            // The copied executable config has its API address pointed at the test head office's
            // sales report route and is saved into the service folder.
            exeConfig.SelectSingleNode("//setting[@name='apiAddress']/value").InnerText = HeadOfficeUrl + "salesReport/";
            exeConfig.Save(Path.Combine(folder, Exe + ".config"));

            var service = StartService(folder, Exe);
            Assert.Contains("[COMPLETE]", WaitForLog(folder, "[COMPLETE]"));
            StopService(service);
            Assert.Contains("[STOP]", Log(folder));

            var doc = new XmlDocument();
            doc.LoadXml(config);
            string office = Path.Combine(HeadOfficeData, doc.SelectSingleNode("//franchiseName").InnerText, "Main Street");
            // One report file per day owed, three in all, including the day with no sales.
            Assert.Equal(3, Directory.GetFiles(Path.Combine(office, "salesReports")).Length);
            doc.Load(Path.Combine(office, "salesReports", today.AddDays(-1).ToString("yyyy-MM-dd") + ".xml"));
            // Yesterday's report holds day 2's seeded sales, so its cash, custom 1 and net sales
            // match the direct totals: 10, 11 and 31.5.
            Assert.Equal(10m, decimal.Parse(doc.SelectSingleNode("/salesData/cashSales").InnerText));
            Assert.Equal(11m, decimal.Parse(doc.SelectSingleNode("/salesData/custom1Sales").InnerText));
            Assert.Equal(31.5m, decimal.Parse(doc.SelectSingleNode("/salesData/netSales").InnerText));
            doc.Load(Path.Combine(office, "salesReports", today.AddDays(-2).ToString("yyyy-MM-dd") + ".xml"));
            // The day with no sales is still sent, with net sales of 0.
            Assert.Equal(0m, decimal.Parse(doc.SelectSingleNode("/salesData/netSales").InnerText));
            doc.Load(Path.Combine(office, "confirmSync.xml"));
            Assert.Equal("House Account", doc.SelectSingleNode("//custom1Name").InnerText);
            // A name is stored for the second custom type, yet the confirmation is expected to
            // show NO NAME for it.
            Assert.Equal("NO NAME", doc.SelectSingleNode("//custom2Name").InnerText);
            Assert.Equal("Gift Voucher", doc.SelectSingleNode("//custom3Name").InnerText);
            // The sync version sent with the confirmation has to match the Version setting of the
            // service's assembly.
            Assert.Equal(DorleRo.Properties.Settings.Default.Version, doc.SelectSingleNode("//syncVersion").InnerText);

            service = StartService(folder, Exe);
            // A second start against the same head office finds no day left to send and logs that
            // it is skipping.
            Assert.Contains("No new sales report to send.  Skipping", WaitForLog(folder, "No new sales report to send."));
            StopService(service);
        }
    }
}
