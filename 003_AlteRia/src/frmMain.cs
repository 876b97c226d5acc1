/*
 * Drives one Windows Forms window that installs, configures, starts, stops, kills and removes a
 * fixed set of Windows services, and also calls a SQL Server database and a remote HTTP API. Every
 * service action takes a short service name; the helpers turn it into a folder under the base
 * directory, an executable named with a fixed prefix, and a registered service name with the same
 * prefix, so those three must stay in step. Typing in the password box hashes the text and enables
 * the tab control only on a match. A one-second timer polls each service in the status map and
 * writes its state to that tab's status label. The franchise, location and key fields and the Get
 * Info results feed the config generators, which need Install to have made the service folder
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Xml;
using System.ServiceProcess;
using System.Security.Cryptography;

namespace AlteRia
{
    public partial class frmMain : Form
    {
        bool loggedIn;
        
        /// <summary>
        /// Root for every service folder; each service gets a subfolder named after its short name,
        /// holding the copied executable, a Log folder and config.xml.
        /// </summary>
        string baseDirectory;
        /// <summary>
        /// Prefix for the remote API; page names such as the registration page are appended by
        /// plain string concatenation, so the setting must already end with whatever separator the
        /// URL needs.
        /// </summary>
        string baseAPIAddress;

        /// <summary>
        /// Shared by every database handler and replaced with a new connection on each click, so it
        /// never carries state from one action to the next.
        /// </summary>
        SqlConnection JKConn;

        /// <summary>
        /// Maps a full registered service name to the status label on that service's tab; the timer
        /// walks these keys, so a service missing from this map never shows a status.
        /// </summary>
        Dictionary<string, ToolStripStatusLabel> tsslDict;

        public frmMain()
        {
            // Must run first: it creates the labels stored in the map below and wires the
            // TextChanged handler that the password assignment at the end of the constructor
            // relies on.
            InitializeComponent();
            loggedIn = false;
            //BASE Directory for the file
            baseDirectory = @"C:\SYLETRO SYNC";

            baseAPIAddress = Properties.Settings.Default.baseAPIAddress;

            // Keys are the full service names, with the prefix, as the service control manager
            // knows them. They are not the short names passed to the install and start helpers.
            // The DDNS service has no entry because its tab has no status strip.
            tsslDict = new Dictionary<string, ToolStripStatusLabel>();
            tsslDict.Add("Syletro Giftcard Sync", tsslGiftcardStatus);
            tsslDict.Add("Syletro Sales Report", tsslSalesReport);
            tsslDict.Add("Syletro Loyalty Sync", tsslLoyaltySync);
            tsslDict.Add("Syletro Inventory Server", tsslInventoryServer);
            tsslDict.Add("Syletro Bell Server", tsslBellServer);
            tsslDict.Add("Syletro WC Stock Uploader", tsslStockUploader);

            // Because the TextChanged handler is already wired, this assignment runs the hash
            // check at once, so the tab control's enabled state is settled before the form is
            // shown.
            tbxLoginPass.Text = "LOGIN_PASSWORD_PLACEHOLDER";
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The window title is the fixed text followed by the Version value from the
            // application settings, read when the form loads.
            Text = "AlteRia Tool V" + Properties.Settings.Default.Version;
            
        }

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loggedIn)
            {
                if (tcMain.SelectedIndex != 0)
                {
                }
            }
        }

        /// <summary>
        /// Builds an unopened connection to a fixed named instance and database on the given host,
        /// using Windows authentication. For the host "localhost" the server part reads localhost,
        /// a backslash, then the instance name. Callers open and close it themselves.
        /// </summary>
        static SqlConnection getSQLConnection(string ServerAddress)
        {
            return new SqlConnection("Server = " + ServerAddress + "\\JKSOFT; Database = JKRTDB; Integrated Security = True;");
        }

        private void tbxAPIKey_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so the copy is skipped while the box is
            // still empty.
            if (tbxAPIKey.Text != "")
                Clipboard.SetText(tbxAPIKey.Text);
        }

        private void btnRegisterLocation_Click(object sender, EventArgs e)
        {
            // The request carries the master password, franchise and location from the form; any
            // network or XML error here is not caught and reaches the WinForms unhandled-exception
            // dialog.
            XmlDocument postResponse = postLocationRequest("registerLocation.php");

            string apiKey;

            XmlElement xmlDOM = postResponse.DocumentElement;

            // The response must contain an APIKey element somewhere below the root; if it is
            // missing, SelectSingleNode returns null and reading InnerText throws.
            apiKey = xmlDOM.SelectSingleNode(".//APIKey").InnerText;

            tbxAPIKey.Text = apiKey;

            // The box ends up holding the whole response XML with the key appended after it, and
            // that text is what the config generators later write as the pass value.
            tbxAPIKey.Text = postResponse.OuterXml;
            tbxAPIKey.AppendText(apiKey);
        }

        //Posts the location's request to the head office page and returns the answer.
        private XmlDocument postLocationRequest(string page)
        {
            // The master ID is fixed; only the password, franchise and location come from the
            // form, so Register and Check Registration send identical bodies and differ only by
            // page.
            string masterID = "SYLETRO";
            string masterPASS = tbxMasterPass.Text;
            string location = tbxLocation.Text;
            string franchiseName = tbxFranchiseName.Text;

            // The request body is an XML declaration followed by one root element with four child
            // elements, in the order ID, password, franchise name, location.
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(docNode);
            XmlElement xmlRoot = xmlDoc.CreateElement("SyletroAPIRequest");
            xmlDoc.AppendChild(xmlRoot);

            XmlElement masterIDElement = xmlDoc.CreateElement("masterID");
            masterIDElement.InnerText = masterID;
            xmlRoot.AppendChild(masterIDElement);

            XmlElement masterPASSElement = xmlDoc.CreateElement("masterPASS");
            masterPASSElement.InnerText = masterPASS;
            xmlRoot.AppendChild(masterPASSElement);

            XmlElement franchiseNameElement = xmlDoc.CreateElement("franchiseName");
            franchiseNameElement.InnerText = franchiseName;
            xmlRoot.AppendChild(franchiseNameElement);

            XmlElement locationElement = xmlDoc.CreateElement("location");
            locationElement.InnerText = location;
            xmlRoot.AppendChild(locationElement);

            string postData = xmlDoc.OuterXml;

            // This setting is process-wide in ServicePointManager, so it also governs every later
            // HTTPS call made from this process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest tmpReq = (HttpWebRequest)WebRequest.Create(baseAPIAddress + page);

            tmpReq.ContentType = "application/xml";
            tmpReq.Method = "POST";

            // The body is sent as UTF-8 bytes to match the declaration written into the document.
            var data = Encoding.UTF8.GetBytes(postData);
            Stream newStream = tmpReq.GetRequestStream();
            newStream.Write(data, 0, data.Length);

            XmlDocument postResponse = new XmlDocument();
            // HttpWebRequest.GetResponse throws a WebException for error status codes, so the else
            // branch below only sees non-error statuses other than 200.
            HttpWebResponse response = (HttpWebResponse)tmpReq.GetResponse();
            Stream streamResponse = response.GetResponseStream();

            // Only a 200 response is parsed; a response that is not well-formed XML makes Load
            // throw.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                postResponse.Load(streamResponse);
            }
            else
            {
                throw new Exception("Remote Server unreachable");
            }
            return postResponse;
        }

        /// <summary>
        /// Runs every second, because the designer enables this timer with a 1000 ms interval. It
        /// refreshes each mapped label from the live service state and needs no prior call.
        /// </summary>
        private void tmrUpdateTSSL_Tick(object sender, EventArgs e)
        {
            foreach(string tsslKey in tsslDict.Keys)
            {
                // Constructing a ServiceController does not check that the service exists; the
                // first read of Status does, and throws if it is not installed.
                ServiceController sc = new ServiceController(tsslKey);
                ToolStripStatusLabel tssl = tsslDict[tsslKey];

                try
                {
                    // Each state gets its own label text. For example, a service just told to stop
                    // shows "SERVICE STOP PENDING" on one tick and "SERVICE STOPPED" on a later
                    // one.
                    switch (sc.Status)
                    {
                        case ServiceControllerStatus.Running:
                            tssl.Text = "SERVICE RUNNING";
                            break;
                        case ServiceControllerStatus.Stopped:
                            tssl.Text = "SERVICE STOPPED";
                            break;
                        case ServiceControllerStatus.StopPending:
                            tssl.Text = "SERVICE STOP PENDING";
                            break;
                        case ServiceControllerStatus.StartPending:
                            tssl.Text = "SERVICE START PENDING";
                            break;
                        case ServiceControllerStatus.ContinuePending:
                            tssl.Text = "SERVICE CONTINUE PENDING";
                            break;
                        case ServiceControllerStatus.Paused:
                            tssl.Text = "SERVICE PAUSED";
                            break;
                        case ServiceControllerStatus.PausePending:
                            tssl.Text = "SERVICE PAUSED PENDING";
                            break;
                        default:
                            tssl.Text = "SERVICE STATUS UNKOWN";
                            break;
                    }
                }
                catch
                {
                    // Any failure reading the status, most often a service that is not installed,
                    // is shown as not found, and the loop moves on to the next service.
                    tssl.Text = "SERVICE NOT FOUND";
                    continue;
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke and once from the constructor. It hashes the whole box text and
        /// toggles the tab control, so clearing or editing the text disables the tabs again at
        /// once.
        /// </summary>
        private void tbxLoginPass_TextChanged(object sender, EventArgs e)
        {
            // ASCII encoding turns any non-ASCII character into '?', so such passwords hash as if
            // they held a question mark there.
            byte[] data = Encoding.ASCII.GetBytes(tbxLoginPass.Text);
            data = new SHA256Managed().ComputeHash(data);
            String hash = string.Empty;
            // Each byte becomes two lowercase hex digits; for example 10 becomes "0a" and 255
            // becomes "ff", so the 32-byte digest yields a 64-character string to compare against
            // the stored value.
            foreach (byte b in data)
            {
                hash += string.Format("{0:x2}", b);
            }

            if (hash.Equals("LOGIN_PASSWORD_SHA256_PLACEHOLDER"))
            {
                tcMain.Enabled = true;
            }
            else
            {
                // On a mismatch the tabs are locked and the computed hash is written to the small
                // log box.
                tcMain.Enabled = false;
                tbxLog.Text = hash;
            }
        }

        private void btnexecsp_updatestats_Click(object sender, EventArgs e)
        {
            // Always targets the local machine's instance and ignores the Server Address box. A
            // failure to open or to execute is not caught.
            JKConn = getSQLConnection("localhost");
            SqlCommand sqlCMD = new SqlCommand("exec sp_updatestats", JKConn);
            JKConn.Open();
            sqlCMD.ExecuteNonQuery();
            JKConn.Close();
        }

        /// <summary>
        /// Fills the read-only Store ID and Employee IDN boxes that every config generator reads,
        /// so it must run before Generate Config.
        /// </summary>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            JKConn = getSQLConnection(tbxServerAddress.Text);
            // The cross join pairs every store row with every employee whose first name matches
            // the fixed bot name. With two stores and one such employee it returns two rows, and
            // only the first is used.
            SqlCommand sqlCMD = new SqlCommand("SELECT * FROM (SELECT StoreID FROM JKRTDB.dbo.rStore) as rStore CROSS JOIN (SELECT EmployeeIDN FROM JKRTDB.dbo.tEmployee WHERE FirstName = 'Sync Bot') as tEmployee;", JKConn);
            SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCMD);
            DataTable dt = new DataTable();
            try
            {
                sqlDA.Fill(dt);
                // If the query returns no rows, Rows[0] throws and the catch below shows it; a
                // null column makes Convert.ToInt32 return 0 here.
                tbxEmployeeIDN.Text = Convert.ToInt32(dt.Rows[0]["EmployeeIDN"]).ToString();
                tbxStoreID.Text = Convert.ToInt32(dt.Rows[0]["StoreID"]).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ERROR\n" + ex.ToString());
            }
            
        }

        private void btnCheckLocationRegistration_Click(object sender, EventArgs e)
        {
            // Shows the text of the first "registered" element in the response; a response without
            // one throws a NullReferenceException that is not caught.
            MessageBox.Show(postLocationRequest("checkLocationRegistration.php").DocumentElement.SelectSingleNode(".//registered").InnerText);
        }

        private void btnInstallGiftcardSync_Click(object sender, EventArgs e)
        {
            installService("Giftcard Sync");
        }

        private void btnInstallSalesReportSync_Click(object sender, EventArgs e)
        {
            installService("Sales Report");
        }

        private void btnInstallLoyaltySync_Click(object sender, EventArgs e)
        {
            installService("Loyalty Sync");
        }

        private void btnInstallInventoryServer_Click(object sender, EventArgs e)
        {
            installService("Inventory Server");
        }

        private void btnInstallBellServer_Click(object sender, EventArgs e)
        {
            installService("Bell Server");
        }

        private void btnInstallDDNSServer_Click(object sender, EventArgs e)
        {
            installService("DDNS Service");
        }

        private void btnInstallStockUpdaterService_Click(object sender, EventArgs e)
        {
            installService("WC Stock Uploader");
        }

        /// <summary>
        /// Copies the service executable from this program's own folder into its service folder and
        /// registers it through InstallUtil. The service's folder, executable and registered name
        /// all derive from the short name.
        /// </summary>
        private void installService(string serviceName)
        {
            //https://stackoverflow.com/questions/19551852/creating-and-installing-a-windows-service-from-a-windows-application

            string serviceInstallLoc = Path.Combine(baseDirectory, serviceName);

            try
            {
                // CreateDirectory does nothing for folders that already exist, so reinstalling
                // over an existing setup keeps its config and logs.
                System.IO.Directory.CreateDirectory(baseDirectory);
                System.IO.Directory.CreateDirectory(serviceInstallLoc);
                System.IO.Directory.CreateDirectory(Path.Combine(serviceInstallLoc, "Log"));

                // Overwrites any existing copy. If the installed service is running and holds the
                // file, the copy throws, the outer catch reports it, and InstallUtil never runs.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Syletro " + serviceName + ".exe"), Path.Combine(serviceInstallLoc, "Syletro " + serviceName + ".exe"), true);

                try
                {
                    // Uses the .NET Framework 4 32-bit InstallUtil at its fixed Windows path,
                    // passing the quoted executable path so folder names with spaces stay one
                    // argument.
                    Process installUtil = new Process();
                    installUtil.StartInfo.FileName = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe";
                    installUtil.StartInfo.Arguments = "\"" + Path.Combine(serviceInstallLoc, "Syletro " + serviceName + ".exe") + "\"";
                    installUtil.StartInfo.ErrorDialog = true;
                    installUtil.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // The runas verb asks Windows for elevation, which installing a service needs.
                    // Declining the prompt makes Start throw, and the inner catch reports it.
                    installUtil.StartInfo.Verb = "runas";

                    installUtil.Start();
                    // Blocks the UI thread for up to 60 seconds and then returns whether or not
                    // InstallUtil has finished. The exit code is not checked.
                    installUtil.WaitForExit(60000);
                }
                
                catch (Exception forEx)
                {
                    MessageBox.Show(forEx.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnUninstallGiftcard_Click(object sender, EventArgs e)
        {
            uninstallService("Giftcard Sync");
        }

        private void btnUninstallSalesReport_Click(object sender, EventArgs e)
        {
            uninstallService("Sales Report");
        }

        private void btnUninstallLoyalty_Click(object sender, EventArgs e)
        {
            uninstallService("Loyalty Sync");
        }

        private void btnUninstallInventory_Click(object sender, EventArgs e)
        {
            uninstallService("Inventory Server");
        }

        private void btnUninstallBellServer_Click(object sender, EventArgs e)
        {
            uninstallService("Bell Server");
        }

        private void btnUninstallDDNS_Click(object sender, EventArgs e)
        {
            uninstallService("DDNS Service");
        }

        private void btnUninstallStockUpdaterService_Click(object sender, EventArgs e)
        {
            uninstallService("WC Stock Uploader");
        }

        /// <summary>
        /// Mirrors installService but passes /u so InstallUtil removes the service registration.
        /// The executable must be present at the installed path for InstallUtil to load it.
        /// </summary>
        private void uninstallService(string serviceName)
        {
            //https://stackoverflow.com/questions/19551852/creating-and-installing-a-windows-service-from-a-windows-application

            string serviceInstallLoc = Path.Combine(baseDirectory, serviceName);

            try
            {
                System.IO.Directory.CreateDirectory(baseDirectory);
                System.IO.Directory.CreateDirectory(serviceInstallLoc);
                System.IO.Directory.CreateDirectory(Path.Combine(serviceInstallLoc, "Log"));

                //A service that runs holds its exe, so only a missing one is copied.
                if (!File.Exists(Path.Combine(serviceInstallLoc, "Syletro " + serviceName + ".exe")))
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Syletro " + serviceName + ".exe"), Path.Combine(serviceInstallLoc, "Syletro " + serviceName + ".exe"), true);

                try
                {
                    Process installUtil = new Process();
                    installUtil.StartInfo.FileName = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe";
                    // The /u switch comes before the quoted path, so the switch stays a separate
                    // argument.
                    installUtil.StartInfo.Arguments = "/u \"" + Path.Combine(serviceInstallLoc, "Syletro " + serviceName + ".exe") + "\"";
                    installUtil.StartInfo.ErrorDialog = true;
                    installUtil.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    installUtil.StartInfo.Verb = "runas";

                    installUtil.Start();
                    installUtil.WaitForExit(60000);
                }

                catch (Exception forEx)
                {
                    MessageBox.Show(forEx.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the giftcard service's config.xml from the register tab and Get Info fields.
        /// StreamWriter throws, uncaught, if Install has not created the service folder yet.
        /// </summary>
        private void btnGenerateConfigGiftcard_Click(object sender, EventArgs e)
        {
            string serviceInstallLoc = Path.Combine(baseDirectory, "Giftcard Sync");
            
            XmlDocument newXML = new XmlDocument();
            XmlNode docNode = newXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            newXML.AppendChild(docNode);
            XmlElement root = newXML.CreateElement("GiftcardConfig");
            newXML.AppendChild(root);

            XmlElement franchiseName = newXML.CreateElement("franchiseName");
            franchiseName.InnerText = tbxFranchiseName.Text;
            root.AppendChild(franchiseName);

            XmlElement location = newXML.CreateElement("location");
            location.InnerText = tbxLocation.Text;
            root.AppendChild(location);

            XmlElement pass = newXML.CreateElement("pass");
            // The pass element receives the whole API key box as it stands, which after Register
            // holds the response XML followed by the key.
            pass.InnerText = tbxAPIKey.Text;
            root.AppendChild(pass);

            XmlElement serverHost = newXML.CreateElement("serverHost");
            // The host is fixed to localhost here, unlike the loyalty config, which takes the
            // Server Address box.
            serverHost.InnerText = "localhost";
            root.AppendChild(serverHost);

            XmlElement storeID = newXML.CreateElement("storeID");
            storeID.InnerText = tbxStoreID.Text;
            root.AppendChild(storeID);

            XmlElement employeeID = newXML.CreateElement("employeeID");
            employeeID.InnerText = tbxEmployeeIDN.Text;
            root.AppendChild(employeeID);

            XmlElement syncInterval = newXML.CreateElement("syncInterval");
            syncInterval.InnerText = "300";
            root.AppendChild(syncInterval);

            XmlElement syncStartDate = newXML.CreateElement("syncStartDate");
            syncStartDate.InnerText = "";
            root.AppendChild(syncStartDate);

            XmlElement configured = newXML.CreateElement("configured");
            configured.InnerText = "false";
            root.AppendChild(configured);

            // The second argument, false, truncates any existing config.xml, so earlier edits to
            // the file are lost. OuterXml writes the whole document on a single line.
            using (StreamWriter configFile = new StreamWriter(Path.Combine(serviceInstallLoc, "config.xml"), false))
            {
                configFile.WriteLine(newXML.OuterXml);
            }
        }

        /// <summary>
        /// Same layout as the giftcard config but under its own root element, with a sync interval
        /// of 12 and a fixed start date.
        /// </summary>
        private void btnGenerateConfigSalesReport_Click(object sender, EventArgs e)
        {
            string serviceInstallLoc = Path.Combine(baseDirectory, "Sales Report");

            // PreserveWhitespace keeps whitespace as given, and a null XmlResolver stops external
            // resources from being resolved. Since the document is built in code, the written text
            // is still a single line.
            XmlDocument newXML = new XmlDocument()
            {
                XmlResolver = null,
                PreserveWhitespace = true,
            };
            XmlNode docNode = newXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            newXML.AppendChild(docNode);
            XmlElement root = newXML.CreateElement("SalesReportConfig");
            newXML.AppendChild(root);

            XmlElement franchiseName = newXML.CreateElement("franchiseName");
            franchiseName.InnerText = tbxFranchiseName.Text;
            root.AppendChild(franchiseName);

            XmlElement location = newXML.CreateElement("location");
            location.InnerText = tbxLocation.Text;
            root.AppendChild(location);

            XmlElement pass = newXML.CreateElement("pass");
            pass.InnerText = tbxAPIKey.Text;
            root.AppendChild(pass);

            XmlElement serverHost = newXML.CreateElement("serverHost");
            serverHost.InnerText = "localhost";
            root.AppendChild(serverHost);

            XmlElement storeID = newXML.CreateElement("storeID");
            storeID.InnerText = tbxStoreID.Text;
            root.AppendChild(storeID);

            XmlElement employeeID = newXML.CreateElement("employeeID");
            employeeID.InnerText = tbxEmployeeIDN.Text;
            root.AppendChild(employeeID);

            XmlElement syncInterval = newXML.CreateElement("syncInterval");
            syncInterval.InnerText = "12";
            root.AppendChild(syncInterval);

            XmlElement syncStartDate = newXML.CreateElement("syncStartDate");
            syncStartDate.InnerText = "2017-12-31";
            root.AppendChild(syncStartDate);

            XmlElement configured = newXML.CreateElement("configured");
            configured.InnerText = "false";
            root.AppendChild(configured);

            using (StreamWriter configFile = new StreamWriter(Path.Combine(serviceInstallLoc, "config.xml"), false))
            {
                configFile.WriteLine(newXML.OuterXml);
            }
        }
        
        /// <summary>
        /// Same layout as the giftcard config, but the host comes from the Server Address box and a
        /// fixed start date is written.
        /// </summary>
        private void btnGenerateConfigLoyaltySync_Click(object sender, EventArgs e)
        {
            string serviceInstallLoc = Path.Combine(baseDirectory, "Loyalty Sync");

            XmlDocument newXML = new XmlDocument();
            XmlNode docNode = newXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            newXML.AppendChild(docNode);
            XmlElement root = newXML.CreateElement("LoyaltyConfig");
            newXML.AppendChild(root);

            XmlElement franchiseName = newXML.CreateElement("franchiseName");
            franchiseName.InnerText = tbxFranchiseName.Text;
            root.AppendChild(franchiseName);

            XmlElement location = newXML.CreateElement("location");
            location.InnerText = tbxLocation.Text;
            root.AppendChild(location);

            XmlElement pass = newXML.CreateElement("pass");
            pass.InnerText = tbxAPIKey.Text;
            root.AppendChild(pass);

            // This is the only generator that writes the Server Address box as the host, so the
            // loyalty service can point at a database on another machine.
            XmlElement serverHost = newXML.CreateElement("serverHost");
            serverHost.InnerText = tbxServerAddress.Text;
            root.AppendChild(serverHost);

            XmlElement storeID = newXML.CreateElement("storeID");
            storeID.InnerText = tbxStoreID.Text;
            root.AppendChild(storeID);

            XmlElement employeeID = newXML.CreateElement("employeeID");
            employeeID.InnerText = tbxEmployeeIDN.Text;
            root.AppendChild(employeeID);

            XmlElement syncInterval = newXML.CreateElement("syncInterval");
            syncInterval.InnerText = "300";
            root.AppendChild(syncInterval);

            XmlElement syncStartDate = newXML.CreateElement("syncStartDate");
            syncStartDate.InnerText = "2018-10-17";
            root.AppendChild(syncStartDate);

            XmlElement configured = newXML.CreateElement("configured");
            configured.InnerText = "false";
            root.AppendChild(configured);

            using (StreamWriter configFile = new StreamWriter(Path.Combine(serviceInstallLoc, "config.xml"), false))
            {
                configFile.WriteLine(newXML.OuterXml);
            }
        }

        private void btnGenerateConfigInventory_Click(object sender, EventArgs e)
        {

        }

        private void btnGenerateConfigBellServer_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same fields and values as the giftcard config under a DDNS root element, written to the
        /// DDNS Service folder.
        /// </summary>
        private void btnGenerateConfigDDNS_Click(object sender, EventArgs e)
        {
            string serviceInstallLoc = Path.Combine(baseDirectory, "DDNS Service");

            XmlDocument newXML = new XmlDocument();
            XmlNode docNode = newXML.CreateXmlDeclaration("1.0", "UTF-8", null);
            newXML.AppendChild(docNode);
            XmlElement root = newXML.CreateElement("DDNSConfig");
            newXML.AppendChild(root);

            XmlElement franchiseName = newXML.CreateElement("franchiseName");
            franchiseName.InnerText = tbxFranchiseName.Text;
            root.AppendChild(franchiseName);

            XmlElement location = newXML.CreateElement("location");
            location.InnerText = tbxLocation.Text;
            root.AppendChild(location);

            XmlElement pass = newXML.CreateElement("pass");
            pass.InnerText = tbxAPIKey.Text;
            root.AppendChild(pass);

            XmlElement serverHost = newXML.CreateElement("serverHost");
            serverHost.InnerText = "localhost";
            root.AppendChild(serverHost);

            XmlElement storeID = newXML.CreateElement("storeID");
            storeID.InnerText = tbxStoreID.Text;
            root.AppendChild(storeID);

            XmlElement employeeID = newXML.CreateElement("employeeID");
            employeeID.InnerText = tbxEmployeeIDN.Text;
            root.AppendChild(employeeID);

            XmlElement syncInterval = newXML.CreateElement("syncInterval");
            syncInterval.InnerText = "300";
            root.AppendChild(syncInterval);

            XmlElement syncStartDate = newXML.CreateElement("syncStartDate");
            syncStartDate.InnerText = "";
            root.AppendChild(syncStartDate);

            XmlElement configured = newXML.CreateElement("configured");
            configured.InnerText = "false";
            root.AppendChild(configured);

            using (StreamWriter configFile = new StreamWriter(Path.Combine(serviceInstallLoc, "config.xml"), false))
            {
                configFile.WriteLine(newXML.OuterXml);
            }
        }

        /// <summary>
        /// Builds the stock uploader config only from the fields on its own tab, so it does not
        /// depend on Register or Get Info. Errors, including a missing service folder, are caught
        /// and shown.
        /// </summary>
        private void btnGenerateConfigStockUpdater_Click(object sender, EventArgs e)
        {
            try
            {
                // If any of the four inputs is empty, nothing is written and no message appears.
                // The combo box is a drop-down list, so its Text stays empty until one of its two
                // items is picked.
                if (tbxLocationIDStockUploader.Text != "" && tbxWCCKStockUploader.Text != "" && tbxWCCSStockUploader.Text != "" && cmbServerTypeStockUploader.Text != "")
                {
                    string serviceInstallLoc = Path.Combine(baseDirectory, "WC Stock Uploader");

                    XmlDocument newXML = new XmlDocument();
                    XmlNode docNode = newXML.CreateXmlDeclaration("1.0", "UTF-8", null);
                    newXML.AppendChild(docNode);
                    XmlElement root = newXML.CreateElement("WCSUConfig");
                    newXML.AppendChild(root);

                    XmlElement wcck = newXML.CreateElement("WCCK");
                    wcck.InnerText = tbxWCCKStockUploader.Text;
                    root.AppendChild(wcck);

                    XmlElement wccs = newXML.CreateElement("WCCS");
                    wccs.InnerText = tbxWCCSStockUploader.Text;
                    root.AppendChild(wccs);

                    XmlElement locationID = newXML.CreateElement("LocationID");
                    locationID.InnerText = tbxLocationIDStockUploader.Text;
                    root.AppendChild(locationID);

                    XmlElement serverHost = newXML.CreateElement("serverHost");
                    serverHost.InnerText = "localhost";
                    root.AppendChild(serverHost);

                    XmlElement serverType = newXML.CreateElement("serverType");
                    serverType.InnerText = cmbServerTypeStockUploader.Text;
                    root.AppendChild(serverType);

                    // The maintenance hour of 5 and the 12-hour sync interval are fixed; users
                    // change them by editing the file after generation.
                    XmlElement maintenanceHour = newXML.CreateElement("maintenanceHour");
                    maintenanceHour.InnerText = "5";
                    root.AppendChild(maintenanceHour);

                    XmlElement syncIntervalHours = newXML.CreateElement("syncIntervalHours");
                    syncIntervalHours.InnerText = "12";
                    root.AppendChild(syncIntervalHours);

                    XmlElement configured = newXML.CreateElement("configured");
                    configured.InnerText = "false";
                    root.AppendChild(configured);

                    // Like the other generators, this one replaces any existing config.xml
                    // completely.
                    using (StreamWriter configFile = new StreamWriter(Path.Combine(serviceInstallLoc, "config.xml"), false))
                    {
                        configFile.WriteLine(newXML.OuterXml);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.ToString());
            }
        }

        private void btnOpenConfigGC_Click(object sender, EventArgs e)
        {
            openConfig("Giftcard Sync");
        }

        private void btnSROpenConfig_Click(object sender, EventArgs e)
        {
            openConfig("Sales Report");
        }

        private void btnOpenConfigLoyaltySync_Click(object sender, EventArgs e)
        {
            openConfig("Loyalty Sync");
        }

        private void btnOpenConfigInventory_Click(object sender, EventArgs e)
        {
            openConfig("Inventory Server");
        }

        private void btnOpenConfigDDNS_Click(object sender, EventArgs e)
        {
            openConfig("DDNS Service");
        }

        private void btnOpenConfigStockUpdater_Click(object sender, EventArgs e)
        {
            openConfig("WC Stock Uploader");
        }

        /// <summary>
        /// Process.Start with a file path hands the file to the shell, which opens it in the
        /// program associated with .xml. A missing file makes Start throw, and that is not caught
        /// here.
        /// </summary>
        private void openConfig(string svcName)
        {
            Process.Start(Path.Combine(baseDirectory, svcName, "config.xml"));
        }

        private void btnOpenLogGC_Click(object sender, EventArgs e)
        {
            openLog("Giftcard Sync");
        }

        private void btnSROpenLog_Click(object sender, EventArgs e)
        {
            openLog("Sales Report");
        }

        private void btnOpenLogLoyaltySync_Click(object sender, EventArgs e)
        {
            openLog("Loyalty Sync");
        }

        private void btnOpenLogInventory_Click(object sender, EventArgs e)
        {
            openLog("Inventory Server");
        }

        private void btnOpenLogBellServer_Click(object sender, EventArgs e)
        {
            openLog("Bell Server");
        }

        private void btnOpenLogDDNS_Click(object sender, EventArgs e)
        {
            openLog("DDNS Service");
        }

        private void btnOpenLogStockUploader_Click(object sender, EventArgs e)
        {
            openLog("WC Stock Uploader");
        }

        private void openLog(string svcName)
        {
            // Opens today's log, named from the local date formatted as four-digit year, two-digit
            // month and two-digit day plus .txt. Windows paths ignore case, so "log" here is the
            // same folder as the "Log" folder that install creates.
            Process.Start(Path.Combine(baseDirectory, svcName, "log", DateTime.Now.ToString("yyyyMMdd") + ".txt"));
        }

        private void btnStartGiftcardSync_Click(object sender, EventArgs e)
        {
            startService("Giftcard Sync");
        }
        
        private void btnStartSalesReportService_Click(object sender, EventArgs e)
        {
            startService("Sales Report");
        }

        private void btnStartLoyaltySync_Click(object sender, EventArgs e)
        {
            startService("Loyalty Sync");
        }

        private void btnStartInventoryServer_Click(object sender, EventArgs e)
        {
            startService("Inventory Server");
        }

        private void btnStartBellServer_Click(object sender, EventArgs e)
        {
            startService("Bell Server");
        }

        private void btnStartDDNSServer_Click(object sender, EventArgs e)
        {
            startService("DDNS Service");
        }

        private void btnStartStockUploader_Click(object sender, EventArgs e)
        {
            startService("WC Stock Uploader");
        }

        /// <summary>
        /// The registered name is the fixed prefix plus the short name, matching the keys in the
        /// status map and the executable name used at install.
        /// </summary>
        private void startService(string svcName)
        {
            try
            {
                ServiceController sc = new ServiceController("Syletro " + svcName);
                // Start returns without waiting for the service to run; it throws if the service
                // is missing or already running, and the message box shows the full exception.
                sc.Start();
            }catch(Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }

        private void btnStopGiftcardSync_Click(object sender, EventArgs e)
        {
            stopService("Giftcard Sync");
        }

        private void btnStopSalesReportService_Click(object sender, EventArgs e)
        {
            stopService("Sales Report");
        }

        private void btnStopLoyaltySync_Click(object sender, EventArgs e)
        {
            stopService("Loyalty Sync");
        }

        private void btnStopInventoryServer_Click(object sender, EventArgs e)
        {
            stopService("Inventory Server");
        }

        private void btnStopBellServer_Click(object sender, EventArgs e)
        {
            stopService("Bell Server");
        }

        private void btnStopDDNSServer_Click(object sender, EventArgs e)
        {
            stopService("DDNS Service");
        }

        private void btnStopStockUploader_Click(object sender, EventArgs e)
        {
            stopService("WC Stock Uploader");
        }

        /// <summary>
        /// Sends a stop request and returns without waiting; the timer label shows the progress.
        /// Every failure, including a missing or already stopped service, is ignored without a
        /// message.
        /// </summary>
        private void stopService(string svcName)
        {
            try
            {
                ServiceController sc = new ServiceController("Syletro " + svcName);
                sc.Stop();
            }
            catch (Exception)
            {

            }
        }

        private void btnTerminateGiftcardSync_Click(object sender, EventArgs e)
        {
            terminateService("Giftcard Sync");
        }

        private void btnTerminateSalesReport_Click(object sender, EventArgs e)
        {
            terminateService("Sales Report");
        }

        private void btnTerminateLoyaltySync_Click(object sender, EventArgs e)
        {
            terminateService("Loyalty Sync");
        }

        private void btnTerminateInventoryServer_Click(object sender, EventArgs e)
        {
            terminateService("Inventory Server");
        }

        private void btnTerminateDDNSServer_Click(object sender, EventArgs e)
        {
            terminateService("DDNS Service");
        }

        private void btnTerminateBellServer_Click(object sender, EventArgs e)
        {
            terminateService("Bell Server");
        }

        private void btnTerminateStockUploader_Click(object sender, EventArgs e)
        {
            terminateService("WC Stock Uploader");
        }

        /// <summary>
        /// Kills every process whose name equals the prefixed short name, since process names drop
        /// the .exe extension. It then asks the service control manager to stop the service so its
        /// recorded state catches up.
        /// </summary>
        private void terminateService(string svcName)
        {
            try
            {
                foreach (Process p in Process.GetProcessesByName("Syletro " + svcName))
                {
                    p.Kill();
                }
                // Runs only if every Kill succeeded, because a throw from Kill jumps to the catch
                // and skips this call; all errors here are swallowed without a message.
                stopService(svcName);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears loyalty data in the database on the Server Address host after two Yes answers;
        /// answering No at either prompt leaves the data untouched.
        /// </summary>
        private void btnNukeSynced_Click(object sender, EventArgs e)
        {
            // MessageBox.Show takes the message text first and the caption second, so the warning
            // appears in the title bar.
            DialogResult nukeConfirmation = MessageBox.Show("NUKE SYNCED LOYALTY CONFIRMATION","THIS IS NOT REVERSIBLE!", MessageBoxButtons.YesNo);
            if (nukeConfirmation == DialogResult.Yes)
            {
                DialogResult nuke2Confirmation = MessageBox.Show("NUKE SYNCED LOYALTY CONFIRMATION", "CONFIRMATION", MessageBoxButtons.YesNo);
                if (nuke2Confirmation == DialogResult.Yes)
                {
                    // Nothing here catches errors, so a failed connection or query reaches the
                    // unhandled-exception dialog.
                    JKConn = getSQLConnection(tbxServerAddress.Text);
                    JKConn.Open();
                    // Sets both bonus columns to zero on every customer row, with no WHERE clause.
                    string nukeQuery = "UPDATE JKRTDB.dbo.tCustomer SET BonusAmount = 0, BonusAdjustment = 0;";
                    SqlCommand nukeCMD = new SqlCommand(nukeQuery, JKConn);
                    nukeCMD.ExecuteNonQuery();
                    // Runs as a separate command with no transaction around the two, so if this
                    // delete fails the bonus reset above stays in place; it removes every row of
                    // the invoice stat table.
                    string nukeQuery2 = "DELETE FROM JKRTDB.dbo.tInvoiceStat";
                    SqlCommand nuke2CMD = new SqlCommand(nukeQuery2, JKConn);
                    nuke2CMD.ExecuteNonQuery();
                    JKConn.Close();
                }
            }
        }
    }
}
