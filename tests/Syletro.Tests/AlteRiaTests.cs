using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AlteRia;
using Xunit;
using static Syletro.Tests.Harness;

namespace Syletro.Tests
{
    public class AlteRiaTests
    {
        /// <summary>
        /// On Linux the backslash is not a path separator, so this is one relative name; it
        /// resolves inside the fresh current directory WithForm gives each test, and every test
        /// therefore starts with no installed files.
        /// </summary>
        const string BaseDirectory = @"C:\SYLETRO SYNC";

        [Fact]
        public void OpensWithTheVersionInItsTitle()
        {
            // loggedIn is false so the tabs stay locked, but the title must already be built from
            // the Version setting.
            WithForm(form => Assert.Equal("AlteRia Tool V" + AlteRia.Properties.Settings.Default.Version, form.Text), loggedIn: false);
        }

        [Fact]
        public void WrongPasswordKeepsTheTabsLockedAndShowsItsHash()
        {
            WithForm(form =>
            {
                Control<TextBox>(form, "tbxLoginPass").Text = "not the password";
                // No handler is clicked, so setting the text alone must lock the tabs and log the
                // typed password as lowercase hex SHA-256 of its ASCII bytes, with BitConverter's
                // dashes removed.
                string hash = BitConverter.ToString(new SHA256Managed().ComputeHash(Encoding.ASCII.GetBytes("not the password"))).Replace("-", "").ToLowerInvariant();
                Assert.False(Control<TabControl>(form, "tcMain").Enabled);
                Assert.Equal(hash, Control<TextBox>(form, "tbxLog").Text);
            }, loggedIn: false);
        }

        [Fact]
        public void GetInfoFillsStoreAndSyncBotEmployee()
        {
            // There is one store row and two employees; GetInfo must pick id 7, the one named
            // 'Sync Bot', over the clerk and show no message box.
            Pos("DELETE FROM rStore; DELETE FROM tEmployee; INSERT INTO rStore VALUES (42); INSERT INTO tEmployee VALUES (7, 'Sync Bot'), (8, 'Clerk');");
            WithForm(form =>
            {
                Assert.Empty(ClickAnswering(form, "btnGetInfo_Click"));
                Assert.Equal("42", Control<TextBox>(form, "tbxStoreID").Text);
                Assert.Equal("7", Control<TextBox>(form, "tbxEmployeeIDN").Text);
            });
        }

        /// <summary>
        /// Fills the three fields that the register and check handlers read; the franchise name is
        /// fixed, so only the location and master password change between cases.
        /// </summary>
        static void Locate(frmMain form, string location, string masterPass)
        {
            Control<TextBox>(form, "tbxFranchiseName").Text = "Register Franchise";
            Control<TextBox>(form, "tbxLocation").Text = location;
            Control<TextBox>(form, "tbxMasterPass").Text = masterPass;
        }

        [Fact]
        public void RegisterLocationShowsTheIssuedKeyAndCopiesIt()
        {
            WithForm(form =>
            {
                Locate(form, "Registered", MasterPass);
                Click(form, "btnRegisterLocation_Click");
                string key = File.ReadAllText(Path.Combine(HeadOfficeData, "Register Franchise", "Registered", "APIKey.txt"));
                var apiKey = Control<TextBox>(form, "tbxAPIKey");
                Assert.Contains(key, apiKey.Text);
                Click(form, "tbxAPIKey_Click");
                // Clicking the key box must copy its whole text; the clipboard works only because
                // WithForm runs on an STA thread.
                Assert.Equal(apiKey.Text, Clipboard.GetText());

                Assert.Equal(new[] { "YES" }, ClickAnswering(form, "btnCheckLocationRegistration_Click"));
                Locate(form, "Elsewhere", MasterPass);
                // The same franchise with another location must report NO, so the check depends on
                // the location and not only on the franchise.
                Assert.Equal(new[] { "NO" }, ClickAnswering(form, "btnCheckLocationRegistration_Click"));
            });
        }

        [Fact]
        public void RegisterLocationWithAWrongMasterPassIssuesNoKey()
        {
            WithForm(form =>
            {
                Locate(form, "Refused", "wrong");
                // Click rethrows the handler's own exception, so a refused request surfaces here
                // as a WebException; the assertions below it then show that no key and no folder
                // were created.
                Assert.Throws<WebException>(() => Click(form, "btnRegisterLocation_Click"));
                Assert.Equal("", Control<TextBox>(form, "tbxAPIKey").Text);
                Assert.False(Directory.Exists(Path.Combine(HeadOfficeData, "Register Franchise", "Refused")));
            });
        }

        [Fact]
        public void InstallAndGenerateConfigMakeAServiceFolderTheServiceReads()
        {
            WithForm(form =>
            {
                // OK answers the installer's message box; install must copy the exe and make a Log
                // folder under Sales Report.
                ClickAnswering(form, "btnInstallSalesReportSync_Click", DialogResult.OK);
                string installed = Path.Combine(BaseDirectory, "Sales Report");
                Assert.True(File.Exists(Path.Combine(installed, "Syletro Sales Report.exe")));
                Assert.True(Directory.Exists(Path.Combine(installed, "Log")));

                // Generating once with another franchise and then again checks that the second run
                // replaces the first config instead of adding to it.
                Control<TextBox>(form, "tbxFranchiseName").Text = "Earlier Franchise";
                Click(form, "btnGenerateConfigSalesReport_Click");
                Control<TextBox>(form, "tbxFranchiseName").Text = "Config Franchise";
                Control<TextBox>(form, "tbxLocation").Text = "Config Location";
                Control<TextBox>(form, "tbxAPIKey").Text = "config-key";
                Control<TextBox>(form, "tbxStoreID").Text = "42";
                Control<TextBox>(form, "tbxEmployeeIDN").Text = "7";
                Click(form, "btnGenerateConfigSalesReport_Click");

                var config = new XmlDocument();
                config.LoadXml(File.ReadAllText(Path.Combine(installed, "config.xml")));
                // Each element under SalesReportConfig is paired, in order, with the field it must
                // come from; for example, pass must hold the API key.
                Assert.Equal(new[] { "Config Franchise", "Config Location", "config-key", "42", "7" },
                    new[] { "franchiseName", "location", "pass", "storeID", "employeeID" }.Select(name => config.SelectSingleNode("/SalesReportConfig/" + name).InnerText));

                // The generated config is copied into a separate service folder so that the
                // service run there reads it; the test expects the service to stop within 30
                // seconds and log "Not configured".
                string folder = ServiceFolder("Syletro Sales Report.exe");
                File.Copy(Path.Combine(installed, "config.xml"), Path.Combine(folder, "config.xml"));
                var service = StartService(folder, "Syletro Sales Report.exe");
                Assert.True(service.WaitForExit(30000));
                Assert.Contains("System.Exception: Not configured", Log(folder));
            });
        }

        [Fact]
        public void UninstallGoesOnWhileTheServiceHoldsItsExe()
        {
            WithForm(form =>
            {
                ClickAnswering(form, "btnInstallSalesReportSync_Click", DialogResult.OK);
                // Keeping the installed exe open makes the copy step of uninstall meet a file in
                // use.
                using (File.OpenRead(Path.Combine(BaseDirectory, "Sales Report", "Syletro Sales Report.exe")))
                {
                    var messages = ClickAnswering(form, "btnUninstallSalesReport_Click", DialogResult.OK);
                    // The copy is passed over; what fails here is starting InstallUtil, which Linux lacks.
                    Assert.StartsWith("System.ComponentModel.Win32Exception", Assert.Single(messages));
                }
            });
        }

        [Fact]
        public void UninstallOnTheDdnsTabUninstallsItsService()
        {
            WithForm(form =>
            {
                // Exactly one message box must appear, and it must name the DDNS service's exe;
                // the Log folder must be created even on uninstall.
                var messages = ClickAnswering(form, "btnUninstallDDNS_Click", DialogResult.OK);
                Assert.Contains("Syletro DDNS Service.exe", Assert.Single(messages));
                Assert.True(Directory.Exists(Path.Combine(BaseDirectory, "DDNS Service", "Log")));
            });
        }

        [Fact]
        public void StockUploaderConfigIsWrittenOnlyWithEveryField()
        {
            WithForm(form =>
            {
                // The folder is made first, so a missing file shows that the handler declined to
                // write, not that it had nowhere to write.
                string config = Path.Combine(BaseDirectory, "WC Stock Uploader", "config.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(config));
                Control<TextBox>(form, "tbxWCCKStockUploader").Text = "ck";
                Control<TextBox>(form, "tbxWCCSStockUploader").Text = "cs";
                Control<ComboBox>(form, "cmbServerTypeStockUploader").SelectedIndex = 0;
                // The location ID is still empty, so no box is shown and no file is written.
                Assert.Empty(ClickAnswering(form, "btnGenerateConfigStockUpdater_Click"));
                Assert.False(File.Exists(config));

                Control<TextBox>(form, "tbxLocationIDStockUploader").Text = "3";
                Assert.Empty(ClickAnswering(form, "btnGenerateConfigStockUpdater_Click"));
                Assert.True(File.Exists(config));
            });
        }

        [Fact]
        public void NukeSyncedLoyaltyClearsBonusesOnTheServerGivenOnlyWhenConfirmedTwice()
        {
            // Two customers with positive bonuses and one invoice-stat row give the baseline that
            // the answers below must keep or clear.
            Pos("DELETE FROM tCustomer; DELETE FROM tInvoiceStat; INSERT INTO tCustomer VALUES (5, 1), (7, 2); INSERT INTO tInvoiceStat VALUES ('A1');");
            WithForm(form =>
            {
                Click(form, "btnexecsp_updatestats_Click");
                Control<TextBox>(form, "tbxServerAddress").Text = "no-such-host";
                // An unreachable server must make the handler throw even when both confirmations
                // are Yes; the counts below show that nothing changed.
                Assert.ThrowsAny<Exception>(() => ClickAnswering(form, "btnNukeSynced_Click", DialogResult.Yes, DialogResult.Yes));
                Control<TextBox>(form, "tbxServerAddress").Text = "localhost";
                // No at the second confirmation must leave both customers' bonuses and the invoice
                // row untouched.
                ClickAnswering(form, "btnNukeSynced_Click", DialogResult.Yes, DialogResult.No);
                Assert.Equal(2, Pos("SELECT * FROM tCustomer WHERE BonusAmount > 0 AND BonusAdjustment > 0;").Rows.Count);
                Assert.Equal(1, Pos("SELECT * FROM tInvoiceStat;").Rows.Count);

                // Two Yes answers mean two boxes are shown, and every bonus and adjustment is
                // zeroed and tInvoiceStat is emptied.
                Assert.Equal(2, ClickAnswering(form, "btnNukeSynced_Click", DialogResult.Yes, DialogResult.Yes).Count);
                Assert.Equal(0, Pos("SELECT * FROM tCustomer WHERE BonusAmount <> 0 OR BonusAdjustment <> 0;").Rows.Count);
                Assert.Equal(0, Pos("SELECT * FROM tInvoiceStat;").Rows.Count);
            });
        }

        [Theory]
        [InlineData("Sales Report")]
        [InlineData("Inventory Server")]
        public void ServiceInstallersCarryTheNamesAlteRiaReads(string name)
        {
            string exe = "Syletro " + name + ".exe";
            // Mono's InstallUtil runs on the built exe in Bin; the test expects exit code 0 and
            // the installer's OnAfterInstall in its output.
            var installUtil = Process.Start(new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe \"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Bin });
            string output = installUtil.StandardOutput.ReadToEnd();
            installUtil.WaitForExit();
            Assert.Equal(0, installUtil.ExitCode);
            Assert.Contains("OnAfterInstall", output);

            // The installer type found by name is made directly, and its single ServiceInstaller
            // must carry the name that AlteRia uses for the service.
            var installer = (Installer)Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(Path.Combine(Bin, exe)).GetTypes().Single(t => t.Name == "ProjectInstaller"));
            Assert.Equal("Syletro " + name, installer.Installers.OfType<ServiceInstaller>().Single().ServiceName);
        }
    }
}
