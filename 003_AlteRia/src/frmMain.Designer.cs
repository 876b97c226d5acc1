namespace AlteRia
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpLogin = new System.Windows.Forms.TabPage();
            this.btnexecsp_updatestats = new System.Windows.Forms.Button();
            this.tpRegisterLocation = new System.Windows.Forms.TabPage();
            this.btnCheckLocationRegistration = new System.Windows.Forms.Button();
            this.tbxAPIKey = new System.Windows.Forms.TextBox();
            this.btnRegisterLocation = new System.Windows.Forms.Button();
            this.tbxLocation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxFranchiseName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tpGiftCard = new System.Windows.Forms.TabPage();
            this.btnUninstallGiftcard = new System.Windows.Forms.Button();
            this.btnOpenLogGC = new System.Windows.Forms.Button();
            this.btnOpenConfigGC = new System.Windows.Forms.Button();
            this.btnTerminateGiftcardSync = new System.Windows.Forms.Button();
            this.btnStopGiftcardSync = new System.Windows.Forms.Button();
            this.btnStartGiftcardSync = new System.Windows.Forms.Button();
            this.ssGiftcard = new System.Windows.Forms.StatusStrip();
            this.tsslGiftcardStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnGenerateConfigGiftcard = new System.Windows.Forms.Button();
            this.btnInstallGiftcardSync = new System.Windows.Forms.Button();
            this.tpSales = new System.Windows.Forms.TabPage();
            this.btnUninstallSalesReport = new System.Windows.Forms.Button();
            this.btnSROpenLog = new System.Windows.Forms.Button();
            this.btnSROpenConfig = new System.Windows.Forms.Button();
            this.btnTerminateSalesReport = new System.Windows.Forms.Button();
            this.btnStopSalesReportService = new System.Windows.Forms.Button();
            this.btnStartSalesReportService = new System.Windows.Forms.Button();
            this.btnGenerateConfigSalesReport = new System.Windows.Forms.Button();
            this.btnInstallSalesReportSync = new System.Windows.Forms.Button();
            this.ssSalesReportStatus = new System.Windows.Forms.StatusStrip();
            this.tsslSalesReport = new System.Windows.Forms.ToolStripStatusLabel();
            this.tpLoyalty = new System.Windows.Forms.TabPage();
            this.btnNukeSynced = new System.Windows.Forms.Button();
            this.btnUninstallLoyalty = new System.Windows.Forms.Button();
            this.ssLoyaltySyncStatus = new System.Windows.Forms.StatusStrip();
            this.tsslLoyaltySync = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOpenLogLoyaltySync = new System.Windows.Forms.Button();
            this.btnOpenConfigLoyaltySync = new System.Windows.Forms.Button();
            this.btnTerminateLoyaltySync = new System.Windows.Forms.Button();
            this.btnStopLoyaltySync = new System.Windows.Forms.Button();
            this.btnStartLoyaltySync = new System.Windows.Forms.Button();
            this.btnGenerateConfigLoyaltySync = new System.Windows.Forms.Button();
            this.btnInstallLoyaltySync = new System.Windows.Forms.Button();
            this.tpInventory = new System.Windows.Forms.TabPage();
            this.btnUninstallInventory = new System.Windows.Forms.Button();
            this.ssInventoryServer = new System.Windows.Forms.StatusStrip();
            this.tsslInventoryServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOpenLogInventory = new System.Windows.Forms.Button();
            this.btnOpenConfigInventory = new System.Windows.Forms.Button();
            this.btnTerminateInventoryServer = new System.Windows.Forms.Button();
            this.btnStopInventoryServer = new System.Windows.Forms.Button();
            this.btnStartInventoryServer = new System.Windows.Forms.Button();
            this.btnGenerateConfigInventory = new System.Windows.Forms.Button();
            this.btnInstallInventoryServer = new System.Windows.Forms.Button();
            this.tpBellServer = new System.Windows.Forms.TabPage();
            this.ssBellServer = new System.Windows.Forms.StatusStrip();
            this.tsslBellServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnTerminateBellServer = new System.Windows.Forms.Button();
            this.btnStopBellServer = new System.Windows.Forms.Button();
            this.btnStartBellServer = new System.Windows.Forms.Button();
            this.btnUninstallBellServer = new System.Windows.Forms.Button();
            this.btnOpenLogBellServer = new System.Windows.Forms.Button();
            this.btnOpenConfigBellServer = new System.Windows.Forms.Button();
            this.btnGenerateConfigBellServer = new System.Windows.Forms.Button();
            this.btnInstallBellServer = new System.Windows.Forms.Button();
            this.tpDDNS = new System.Windows.Forms.TabPage();
            this.btnUninstallDDNS = new System.Windows.Forms.Button();
            this.btnOpenLogDDNS = new System.Windows.Forms.Button();
            this.btnOpenConfigDDNS = new System.Windows.Forms.Button();
            this.btnTerminateDDNSService = new System.Windows.Forms.Button();
            this.btnStopDDNSService = new System.Windows.Forms.Button();
            this.btnStartDDNSService = new System.Windows.Forms.Button();
            this.btnGenerateConfigDDNS = new System.Windows.Forms.Button();
            this.btnInstallDDNSService = new System.Windows.Forms.Button();
            this.tpWCSU = new System.Windows.Forms.TabPage();
            this.ssStockUpdater = new System.Windows.Forms.StatusStrip();
            this.tsslStockUploader = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnUninstallStockUploaderService = new System.Windows.Forms.Button();
            this.btnOpenLogStockUploader = new System.Windows.Forms.Button();
            this.btnOpenConfigStockUpdater = new System.Windows.Forms.Button();
            this.btnTerminateStockUploader = new System.Windows.Forms.Button();
            this.btnStopStockUploader = new System.Windows.Forms.Button();
            this.btnStartStockUploader = new System.Windows.Forms.Button();
            this.btnGenerateConfigStockUploader = new System.Windows.Forms.Button();
            this.btnInstallStockUploaderService = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxMasterPass = new System.Windows.Forms.TextBox();
            this.tbxLoginPass = new System.Windows.Forms.TextBox();
            this.tbxLog = new System.Windows.Forms.TextBox();
            this.tmrUpdateTSSL = new System.Windows.Forms.Timer(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.tbxServerAddress = new System.Windows.Forms.TextBox();
            this.tbxStoreID = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxEmployeeIDN = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.lblWCCKStockUploader = new System.Windows.Forms.Label();
            this.tbxWCCKStockUploader = new System.Windows.Forms.TextBox();
            this.tbxWCCSStockUploader = new System.Windows.Forms.TextBox();
            this.lblWCCSStockUploader = new System.Windows.Forms.Label();
            this.tbxLocationIDStockUploader = new System.Windows.Forms.TextBox();
            this.lblLocationIDStockUploader = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbServerTypeStockUploader = new System.Windows.Forms.ComboBox();
            this.tcMain.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.tpRegisterLocation.SuspendLayout();
            this.tpGiftCard.SuspendLayout();
            this.ssGiftcard.SuspendLayout();
            this.tpSales.SuspendLayout();
            this.ssSalesReportStatus.SuspendLayout();
            this.tpLoyalty.SuspendLayout();
            this.ssLoyaltySyncStatus.SuspendLayout();
            this.tpInventory.SuspendLayout();
            this.ssInventoryServer.SuspendLayout();
            this.tpBellServer.SuspendLayout();
            this.ssBellServer.SuspendLayout();
            this.tpDDNS.SuspendLayout();
            this.tpWCSU.SuspendLayout();
            this.ssStockUpdater.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcMain.Controls.Add(this.tpLogin);
            this.tcMain.Controls.Add(this.tpRegisterLocation);
            this.tcMain.Controls.Add(this.tpGiftCard);
            this.tcMain.Controls.Add(this.tpSales);
            this.tcMain.Controls.Add(this.tpLoyalty);
            this.tcMain.Controls.Add(this.tpInventory);
            this.tcMain.Controls.Add(this.tpBellServer);
            this.tcMain.Controls.Add(this.tpDDNS);
            this.tcMain.Controls.Add(this.tpWCSU);
            this.tcMain.Enabled = false;
            this.tcMain.Location = new System.Drawing.Point(118, 12);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(739, 463);
            this.tcMain.TabIndex = 0;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpLogin
            // 
            this.tpLogin.Controls.Add(this.btnexecsp_updatestats);
            this.tpLogin.Location = new System.Drawing.Point(4, 22);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tpLogin.Size = new System.Drawing.Size(731, 437);
            this.tpLogin.TabIndex = 0;
            this.tpLogin.Text = "Login";
            this.tpLogin.UseVisualStyleBackColor = true;
            // 
            // btnexecsp_updatestats
            // 
            this.btnexecsp_updatestats.Location = new System.Drawing.Point(6, 14);
            this.btnexecsp_updatestats.Name = "btnexecsp_updatestats";
            this.btnexecsp_updatestats.Size = new System.Drawing.Size(157, 23);
            this.btnexecsp_updatestats.TabIndex = 0;
            this.btnexecsp_updatestats.Text = "exec sp_updatestats";
            this.btnexecsp_updatestats.UseVisualStyleBackColor = true;
            this.btnexecsp_updatestats.Click += new System.EventHandler(this.btnexecsp_updatestats_Click);
            // 
            // tpRegisterLocation
            // 
            this.tpRegisterLocation.Controls.Add(this.btnCheckLocationRegistration);
            this.tpRegisterLocation.Controls.Add(this.tbxAPIKey);
            this.tpRegisterLocation.Controls.Add(this.btnRegisterLocation);
            this.tpRegisterLocation.Controls.Add(this.tbxLocation);
            this.tpRegisterLocation.Controls.Add(this.label2);
            this.tpRegisterLocation.Controls.Add(this.tbxFranchiseName);
            this.tpRegisterLocation.Controls.Add(this.label1);
            this.tpRegisterLocation.Location = new System.Drawing.Point(4, 22);
            this.tpRegisterLocation.Name = "tpRegisterLocation";
            this.tpRegisterLocation.Padding = new System.Windows.Forms.Padding(3);
            this.tpRegisterLocation.Size = new System.Drawing.Size(731, 437);
            this.tpRegisterLocation.TabIndex = 1;
            this.tpRegisterLocation.Text = "Register Location";
            this.tpRegisterLocation.UseVisualStyleBackColor = true;
            // 
            // btnCheckLocationRegistration
            // 
            this.btnCheckLocationRegistration.Location = new System.Drawing.Point(252, 6);
            this.btnCheckLocationRegistration.Name = "btnCheckLocationRegistration";
            this.btnCheckLocationRegistration.Size = new System.Drawing.Size(75, 46);
            this.btnCheckLocationRegistration.TabIndex = 6;
            this.btnCheckLocationRegistration.Text = "Check Registration";
            this.btnCheckLocationRegistration.UseVisualStyleBackColor = true;
            this.btnCheckLocationRegistration.Click += new System.EventHandler(this.btnCheckLocationRegistration_Click);
            // 
            // tbxAPIKey
            // 
            this.tbxAPIKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxAPIKey.Location = new System.Drawing.Point(9, 104);
            this.tbxAPIKey.Multiline = true;
            this.tbxAPIKey.Name = "tbxAPIKey";
            this.tbxAPIKey.ReadOnly = true;
            this.tbxAPIKey.Size = new System.Drawing.Size(237, 327);
            this.tbxAPIKey.TabIndex = 5;
            this.tbxAPIKey.Click += new System.EventHandler(this.tbxAPIKey_Click);
            // 
            // btnRegisterLocation
            // 
            this.btnRegisterLocation.Location = new System.Drawing.Point(171, 6);
            this.btnRegisterLocation.Name = "btnRegisterLocation";
            this.btnRegisterLocation.Size = new System.Drawing.Size(75, 46);
            this.btnRegisterLocation.TabIndex = 4;
            this.btnRegisterLocation.Text = "Register";
            this.btnRegisterLocation.UseVisualStyleBackColor = true;
            this.btnRegisterLocation.Click += new System.EventHandler(this.btnRegisterLocation_Click);
            // 
            // tbxLocation
            // 
            this.tbxLocation.Location = new System.Drawing.Point(65, 32);
            this.tbxLocation.Name = "tbxLocation";
            this.tbxLocation.Size = new System.Drawing.Size(100, 20);
            this.tbxLocation.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Location";
            // 
            // tbxFranchiseName
            // 
            this.tbxFranchiseName.Location = new System.Drawing.Point(65, 6);
            this.tbxFranchiseName.Name = "tbxFranchiseName";
            this.tbxFranchiseName.Size = new System.Drawing.Size(100, 20);
            this.tbxFranchiseName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Franchise";
            // 
            // tpGiftCard
            // 
            this.tpGiftCard.Controls.Add(this.btnUninstallGiftcard);
            this.tpGiftCard.Controls.Add(this.btnOpenLogGC);
            this.tpGiftCard.Controls.Add(this.btnOpenConfigGC);
            this.tpGiftCard.Controls.Add(this.btnTerminateGiftcardSync);
            this.tpGiftCard.Controls.Add(this.btnStopGiftcardSync);
            this.tpGiftCard.Controls.Add(this.btnStartGiftcardSync);
            this.tpGiftCard.Controls.Add(this.ssGiftcard);
            this.tpGiftCard.Controls.Add(this.btnGenerateConfigGiftcard);
            this.tpGiftCard.Controls.Add(this.btnInstallGiftcardSync);
            this.tpGiftCard.Location = new System.Drawing.Point(4, 22);
            this.tpGiftCard.Name = "tpGiftCard";
            this.tpGiftCard.Size = new System.Drawing.Size(731, 437);
            this.tpGiftCard.TabIndex = 2;
            this.tpGiftCard.Text = "Giftcard";
            this.tpGiftCard.UseVisualStyleBackColor = true;
            // 
            // btnUninstallGiftcard
            // 
            this.btnUninstallGiftcard.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallGiftcard.Name = "btnUninstallGiftcard";
            this.btnUninstallGiftcard.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallGiftcard.TabIndex = 27;
            this.btnUninstallGiftcard.Text = "Uninstall";
            this.btnUninstallGiftcard.UseVisualStyleBackColor = true;
            this.btnUninstallGiftcard.Click += new System.EventHandler(this.btnUninstallGiftcard_Click);
            // 
            // btnOpenLogGC
            // 
            this.btnOpenLogGC.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogGC.Name = "btnOpenLogGC";
            this.btnOpenLogGC.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogGC.TabIndex = 26;
            this.btnOpenLogGC.Text = "Open Log";
            this.btnOpenLogGC.UseVisualStyleBackColor = true;
            this.btnOpenLogGC.Click += new System.EventHandler(this.btnOpenLogGC_Click);
            // 
            // btnOpenConfigGC
            // 
            this.btnOpenConfigGC.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigGC.Name = "btnOpenConfigGC";
            this.btnOpenConfigGC.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigGC.TabIndex = 25;
            this.btnOpenConfigGC.Text = "Open Config";
            this.btnOpenConfigGC.UseVisualStyleBackColor = true;
            this.btnOpenConfigGC.Click += new System.EventHandler(this.btnOpenConfigGC_Click);
            // 
            // btnTerminateGiftcardSync
            // 
            this.btnTerminateGiftcardSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateGiftcardSync.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateGiftcardSync.Name = "btnTerminateGiftcardSync";
            this.btnTerminateGiftcardSync.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateGiftcardSync.TabIndex = 12;
            this.btnTerminateGiftcardSync.Text = "Terminate Giftcard Sync";
            this.btnTerminateGiftcardSync.UseVisualStyleBackColor = true;
            this.btnTerminateGiftcardSync.Click += new System.EventHandler(this.btnTerminateGiftcardSync_Click);
            // 
            // btnStopGiftcardSync
            // 
            this.btnStopGiftcardSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopGiftcardSync.Location = new System.Drawing.Point(422, 367);
            this.btnStopGiftcardSync.Name = "btnStopGiftcardSync";
            this.btnStopGiftcardSync.Size = new System.Drawing.Size(150, 45);
            this.btnStopGiftcardSync.TabIndex = 11;
            this.btnStopGiftcardSync.Text = "Stop Giftcard Sync";
            this.btnStopGiftcardSync.UseVisualStyleBackColor = true;
            this.btnStopGiftcardSync.Click += new System.EventHandler(this.btnStopGiftcardSync_Click);
            // 
            // btnStartGiftcardSync
            // 
            this.btnStartGiftcardSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartGiftcardSync.Location = new System.Drawing.Point(266, 367);
            this.btnStartGiftcardSync.Name = "btnStartGiftcardSync";
            this.btnStartGiftcardSync.Size = new System.Drawing.Size(150, 45);
            this.btnStartGiftcardSync.TabIndex = 10;
            this.btnStartGiftcardSync.Text = "Start Giftcard Sync";
            this.btnStartGiftcardSync.UseVisualStyleBackColor = true;
            this.btnStartGiftcardSync.Click += new System.EventHandler(this.btnStartGiftcardSync_Click);
            // 
            // ssGiftcard
            // 
            this.ssGiftcard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslGiftcardStatus});
            this.ssGiftcard.Location = new System.Drawing.Point(0, 415);
            this.ssGiftcard.Name = "ssGiftcard";
            this.ssGiftcard.Size = new System.Drawing.Size(731, 22);
            this.ssGiftcard.TabIndex = 9;
            this.ssGiftcard.Text = "statusStrip1";
            // 
            // tsslGiftcardStatus
            // 
            this.tsslGiftcardStatus.Name = "tsslGiftcardStatus";
            this.tsslGiftcardStatus.Size = new System.Drawing.Size(118, 17);
            this.tsslGiftcardStatus.Text = "toolStripStatusLabel1";
            // 
            // btnGenerateConfigGiftcard
            // 
            this.btnGenerateConfigGiftcard.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigGiftcard.Name = "btnGenerateConfigGiftcard";
            this.btnGenerateConfigGiftcard.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigGiftcard.TabIndex = 1;
            this.btnGenerateConfigGiftcard.Text = "Generate Config";
            this.btnGenerateConfigGiftcard.UseVisualStyleBackColor = true;
            this.btnGenerateConfigGiftcard.Click += new System.EventHandler(this.btnGenerateConfigGiftcard_Click);
            // 
            // btnInstallGiftcardSync
            // 
            this.btnInstallGiftcardSync.Location = new System.Drawing.Point(3, 3);
            this.btnInstallGiftcardSync.Name = "btnInstallGiftcardSync";
            this.btnInstallGiftcardSync.Size = new System.Drawing.Size(150, 45);
            this.btnInstallGiftcardSync.TabIndex = 0;
            this.btnInstallGiftcardSync.Text = "Install";
            this.btnInstallGiftcardSync.UseVisualStyleBackColor = true;
            this.btnInstallGiftcardSync.Click += new System.EventHandler(this.btnInstallGiftcardSync_Click);
            // 
            // tpSales
            // 
            this.tpSales.Controls.Add(this.btnUninstallSalesReport);
            this.tpSales.Controls.Add(this.btnSROpenLog);
            this.tpSales.Controls.Add(this.btnSROpenConfig);
            this.tpSales.Controls.Add(this.btnTerminateSalesReport);
            this.tpSales.Controls.Add(this.btnStopSalesReportService);
            this.tpSales.Controls.Add(this.btnStartSalesReportService);
            this.tpSales.Controls.Add(this.btnGenerateConfigSalesReport);
            this.tpSales.Controls.Add(this.btnInstallSalesReportSync);
            this.tpSales.Controls.Add(this.ssSalesReportStatus);
            this.tpSales.Location = new System.Drawing.Point(4, 22);
            this.tpSales.Name = "tpSales";
            this.tpSales.Size = new System.Drawing.Size(731, 437);
            this.tpSales.TabIndex = 3;
            this.tpSales.Text = "Sales Report";
            this.tpSales.UseVisualStyleBackColor = true;
            // 
            // btnUninstallSalesReport
            // 
            this.btnUninstallSalesReport.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallSalesReport.Name = "btnUninstallSalesReport";
            this.btnUninstallSalesReport.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallSalesReport.TabIndex = 25;
            this.btnUninstallSalesReport.Text = "Uninstall";
            this.btnUninstallSalesReport.UseVisualStyleBackColor = true;
            this.btnUninstallSalesReport.Click += new System.EventHandler(this.btnUninstallSalesReport_Click);
            // 
            // btnSROpenLog
            // 
            this.btnSROpenLog.Location = new System.Drawing.Point(3, 264);
            this.btnSROpenLog.Name = "btnSROpenLog";
            this.btnSROpenLog.Size = new System.Drawing.Size(150, 45);
            this.btnSROpenLog.TabIndex = 24;
            this.btnSROpenLog.Text = "Open Log";
            this.btnSROpenLog.UseVisualStyleBackColor = true;
            this.btnSROpenLog.Click += new System.EventHandler(this.btnSROpenLog_Click);
            // 
            // btnSROpenConfig
            // 
            this.btnSROpenConfig.Location = new System.Drawing.Point(3, 213);
            this.btnSROpenConfig.Name = "btnSROpenConfig";
            this.btnSROpenConfig.Size = new System.Drawing.Size(150, 45);
            this.btnSROpenConfig.TabIndex = 23;
            this.btnSROpenConfig.Text = "Open Config";
            this.btnSROpenConfig.UseVisualStyleBackColor = true;
            this.btnSROpenConfig.Click += new System.EventHandler(this.btnSROpenConfig_Click);
            // 
            // btnTerminateSalesReport
            // 
            this.btnTerminateSalesReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateSalesReport.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateSalesReport.Name = "btnTerminateSalesReport";
            this.btnTerminateSalesReport.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateSalesReport.TabIndex = 22;
            this.btnTerminateSalesReport.Text = "Terminate Sales Report";
            this.btnTerminateSalesReport.UseVisualStyleBackColor = true;
            this.btnTerminateSalesReport.Click += new System.EventHandler(this.btnTerminateSalesReport_Click);
            // 
            // btnStopSalesReportService
            // 
            this.btnStopSalesReportService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopSalesReportService.Location = new System.Drawing.Point(422, 367);
            this.btnStopSalesReportService.Name = "btnStopSalesReportService";
            this.btnStopSalesReportService.Size = new System.Drawing.Size(150, 45);
            this.btnStopSalesReportService.TabIndex = 21;
            this.btnStopSalesReportService.Text = "Stop Sales Report";
            this.btnStopSalesReportService.UseVisualStyleBackColor = true;
            this.btnStopSalesReportService.Click += new System.EventHandler(this.btnStopSalesReportService_Click);
            // 
            // btnStartSalesReportService
            // 
            this.btnStartSalesReportService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartSalesReportService.Location = new System.Drawing.Point(266, 367);
            this.btnStartSalesReportService.Name = "btnStartSalesReportService";
            this.btnStartSalesReportService.Size = new System.Drawing.Size(150, 45);
            this.btnStartSalesReportService.TabIndex = 20;
            this.btnStartSalesReportService.Text = "Start Sales Report";
            this.btnStartSalesReportService.UseVisualStyleBackColor = true;
            this.btnStartSalesReportService.Click += new System.EventHandler(this.btnStartSalesReportService_Click);
            // 
            // btnGenerateConfigSalesReport
            // 
            this.btnGenerateConfigSalesReport.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigSalesReport.Name = "btnGenerateConfigSalesReport";
            this.btnGenerateConfigSalesReport.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigSalesReport.TabIndex = 10;
            this.btnGenerateConfigSalesReport.Text = "Generate Config";
            this.btnGenerateConfigSalesReport.UseVisualStyleBackColor = true;
            this.btnGenerateConfigSalesReport.Click += new System.EventHandler(this.btnGenerateConfigSalesReport_Click);
            // 
            // btnInstallSalesReportSync
            // 
            this.btnInstallSalesReportSync.Location = new System.Drawing.Point(3, 3);
            this.btnInstallSalesReportSync.Name = "btnInstallSalesReportSync";
            this.btnInstallSalesReportSync.Size = new System.Drawing.Size(150, 45);
            this.btnInstallSalesReportSync.TabIndex = 9;
            this.btnInstallSalesReportSync.Text = "Install";
            this.btnInstallSalesReportSync.UseVisualStyleBackColor = true;
            this.btnInstallSalesReportSync.Click += new System.EventHandler(this.btnInstallSalesReportSync_Click);
            // 
            // ssSalesReportStatus
            // 
            this.ssSalesReportStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslSalesReport});
            this.ssSalesReportStatus.Location = new System.Drawing.Point(0, 415);
            this.ssSalesReportStatus.Name = "ssSalesReportStatus";
            this.ssSalesReportStatus.Size = new System.Drawing.Size(731, 22);
            this.ssSalesReportStatus.TabIndex = 19;
            this.ssSalesReportStatus.Text = "statusStrip1";
            // 
            // tsslSalesReport
            // 
            this.tsslSalesReport.Name = "tsslSalesReport";
            this.tsslSalesReport.Size = new System.Drawing.Size(118, 17);
            this.tsslSalesReport.Text = "toolStripStatusLabel1";
            // 
            // tpLoyalty
            // 
            this.tpLoyalty.Controls.Add(this.btnNukeSynced);
            this.tpLoyalty.Controls.Add(this.btnUninstallLoyalty);
            this.tpLoyalty.Controls.Add(this.ssLoyaltySyncStatus);
            this.tpLoyalty.Controls.Add(this.btnOpenLogLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnOpenConfigLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnTerminateLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnStopLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnStartLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnGenerateConfigLoyaltySync);
            this.tpLoyalty.Controls.Add(this.btnInstallLoyaltySync);
            this.tpLoyalty.Location = new System.Drawing.Point(4, 22);
            this.tpLoyalty.Name = "tpLoyalty";
            this.tpLoyalty.Size = new System.Drawing.Size(731, 437);
            this.tpLoyalty.TabIndex = 4;
            this.tpLoyalty.Text = "Loyalty";
            this.tpLoyalty.UseVisualStyleBackColor = true;
            // 
            // btnNukeSynced
            // 
            this.btnNukeSynced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNukeSynced.Location = new System.Drawing.Point(578, 5);
            this.btnNukeSynced.Name = "btnNukeSynced";
            this.btnNukeSynced.Size = new System.Drawing.Size(150, 45);
            this.btnNukeSynced.TabIndex = 41;
            this.btnNukeSynced.Text = "Nuke Synced";
            this.btnNukeSynced.UseVisualStyleBackColor = true;
            this.btnNukeSynced.Click += new System.EventHandler(this.btnNukeSynced_Click);
            // 
            // btnUninstallLoyalty
            // 
            this.btnUninstallLoyalty.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallLoyalty.Name = "btnUninstallLoyalty";
            this.btnUninstallLoyalty.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallLoyalty.TabIndex = 40;
            this.btnUninstallLoyalty.Text = "Uninstall";
            this.btnUninstallLoyalty.UseVisualStyleBackColor = true;
            this.btnUninstallLoyalty.Click += new System.EventHandler(this.btnUninstallLoyalty_Click);
            // 
            // ssLoyaltySyncStatus
            // 
            this.ssLoyaltySyncStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLoyaltySync});
            this.ssLoyaltySyncStatus.Location = new System.Drawing.Point(0, 415);
            this.ssLoyaltySyncStatus.Name = "ssLoyaltySyncStatus";
            this.ssLoyaltySyncStatus.Size = new System.Drawing.Size(731, 22);
            this.ssLoyaltySyncStatus.TabIndex = 39;
            this.ssLoyaltySyncStatus.Text = "statusStrip1";
            // 
            // tsslLoyaltySync
            // 
            this.tsslLoyaltySync.Name = "tsslLoyaltySync";
            this.tsslLoyaltySync.Size = new System.Drawing.Size(118, 17);
            this.tsslLoyaltySync.Text = "toolStripStatusLabel1";
            // 
            // btnOpenLogLoyaltySync
            // 
            this.btnOpenLogLoyaltySync.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogLoyaltySync.Name = "btnOpenLogLoyaltySync";
            this.btnOpenLogLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogLoyaltySync.TabIndex = 38;
            this.btnOpenLogLoyaltySync.Text = "Open Log";
            this.btnOpenLogLoyaltySync.UseVisualStyleBackColor = true;
            this.btnOpenLogLoyaltySync.Click += new System.EventHandler(this.btnOpenLogLoyaltySync_Click);
            // 
            // btnOpenConfigLoyaltySync
            // 
            this.btnOpenConfigLoyaltySync.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigLoyaltySync.Name = "btnOpenConfigLoyaltySync";
            this.btnOpenConfigLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigLoyaltySync.TabIndex = 37;
            this.btnOpenConfigLoyaltySync.Text = "Open Config";
            this.btnOpenConfigLoyaltySync.UseVisualStyleBackColor = true;
            this.btnOpenConfigLoyaltySync.Click += new System.EventHandler(this.btnOpenConfigLoyaltySync_Click);
            // 
            // btnTerminateLoyaltySync
            // 
            this.btnTerminateLoyaltySync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateLoyaltySync.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateLoyaltySync.Name = "btnTerminateLoyaltySync";
            this.btnTerminateLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateLoyaltySync.TabIndex = 36;
            this.btnTerminateLoyaltySync.Text = "Terminate Loyalty Sync";
            this.btnTerminateLoyaltySync.UseVisualStyleBackColor = true;
            this.btnTerminateLoyaltySync.Click += new System.EventHandler(this.btnTerminateLoyaltySync_Click);
            // 
            // btnStopLoyaltySync
            // 
            this.btnStopLoyaltySync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopLoyaltySync.Location = new System.Drawing.Point(422, 367);
            this.btnStopLoyaltySync.Name = "btnStopLoyaltySync";
            this.btnStopLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnStopLoyaltySync.TabIndex = 35;
            this.btnStopLoyaltySync.Text = "Stop Loyalty Sync";
            this.btnStopLoyaltySync.UseVisualStyleBackColor = true;
            this.btnStopLoyaltySync.Click += new System.EventHandler(this.btnStopLoyaltySync_Click);
            // 
            // btnStartLoyaltySync
            // 
            this.btnStartLoyaltySync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartLoyaltySync.Location = new System.Drawing.Point(266, 367);
            this.btnStartLoyaltySync.Name = "btnStartLoyaltySync";
            this.btnStartLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnStartLoyaltySync.TabIndex = 34;
            this.btnStartLoyaltySync.Text = "Start Loyalty Sync";
            this.btnStartLoyaltySync.UseVisualStyleBackColor = true;
            this.btnStartLoyaltySync.Click += new System.EventHandler(this.btnStartLoyaltySync_Click);
            // 
            // btnGenerateConfigLoyaltySync
            // 
            this.btnGenerateConfigLoyaltySync.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigLoyaltySync.Name = "btnGenerateConfigLoyaltySync";
            this.btnGenerateConfigLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigLoyaltySync.TabIndex = 26;
            this.btnGenerateConfigLoyaltySync.Text = "Generate Config";
            this.btnGenerateConfigLoyaltySync.UseVisualStyleBackColor = true;
            this.btnGenerateConfigLoyaltySync.Click += new System.EventHandler(this.btnGenerateConfigLoyaltySync_Click);
            // 
            // btnInstallLoyaltySync
            // 
            this.btnInstallLoyaltySync.Location = new System.Drawing.Point(3, 3);
            this.btnInstallLoyaltySync.Name = "btnInstallLoyaltySync";
            this.btnInstallLoyaltySync.Size = new System.Drawing.Size(150, 45);
            this.btnInstallLoyaltySync.TabIndex = 25;
            this.btnInstallLoyaltySync.Text = "Install";
            this.btnInstallLoyaltySync.UseVisualStyleBackColor = true;
            this.btnInstallLoyaltySync.Click += new System.EventHandler(this.btnInstallLoyaltySync_Click);
            // 
            // tpInventory
            // 
            this.tpInventory.Controls.Add(this.btnUninstallInventory);
            this.tpInventory.Controls.Add(this.ssInventoryServer);
            this.tpInventory.Controls.Add(this.btnOpenLogInventory);
            this.tpInventory.Controls.Add(this.btnOpenConfigInventory);
            this.tpInventory.Controls.Add(this.btnTerminateInventoryServer);
            this.tpInventory.Controls.Add(this.btnStopInventoryServer);
            this.tpInventory.Controls.Add(this.btnStartInventoryServer);
            this.tpInventory.Controls.Add(this.btnGenerateConfigInventory);
            this.tpInventory.Controls.Add(this.btnInstallInventoryServer);
            this.tpInventory.Location = new System.Drawing.Point(4, 22);
            this.tpInventory.Name = "tpInventory";
            this.tpInventory.Size = new System.Drawing.Size(731, 437);
            this.tpInventory.TabIndex = 5;
            this.tpInventory.Text = "Inventory";
            this.tpInventory.UseVisualStyleBackColor = true;
            // 
            // btnUninstallInventory
            // 
            this.btnUninstallInventory.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallInventory.Name = "btnUninstallInventory";
            this.btnUninstallInventory.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallInventory.TabIndex = 54;
            this.btnUninstallInventory.Text = "Uninstall";
            this.btnUninstallInventory.UseVisualStyleBackColor = true;
            this.btnUninstallInventory.Click += new System.EventHandler(this.btnUninstallInventory_Click);
            // 
            // ssInventoryServer
            // 
            this.ssInventoryServer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslInventoryServer});
            this.ssInventoryServer.Location = new System.Drawing.Point(0, 415);
            this.ssInventoryServer.Name = "ssInventoryServer";
            this.ssInventoryServer.Size = new System.Drawing.Size(731, 22);
            this.ssInventoryServer.TabIndex = 53;
            this.ssInventoryServer.Text = "statusStrip1";
            // 
            // tsslInventoryServer
            // 
            this.tsslInventoryServer.Name = "tsslInventoryServer";
            this.tsslInventoryServer.Size = new System.Drawing.Size(118, 17);
            this.tsslInventoryServer.Text = "toolStripStatusLabel1";
            // 
            // btnOpenLogInventory
            // 
            this.btnOpenLogInventory.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogInventory.Name = "btnOpenLogInventory";
            this.btnOpenLogInventory.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogInventory.TabIndex = 52;
            this.btnOpenLogInventory.Text = "Open Log";
            this.btnOpenLogInventory.UseVisualStyleBackColor = true;
            this.btnOpenLogInventory.Click += new System.EventHandler(this.btnOpenLogInventory_Click);
            // 
            // btnOpenConfigInventory
            // 
            this.btnOpenConfigInventory.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigInventory.Name = "btnOpenConfigInventory";
            this.btnOpenConfigInventory.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigInventory.TabIndex = 51;
            this.btnOpenConfigInventory.Text = "Open Config";
            this.btnOpenConfigInventory.UseVisualStyleBackColor = true;
            this.btnOpenConfigInventory.Click += new System.EventHandler(this.btnOpenConfigInventory_Click);
            // 
            // btnTerminateInventoryServer
            // 
            this.btnTerminateInventoryServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateInventoryServer.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateInventoryServer.Name = "btnTerminateInventoryServer";
            this.btnTerminateInventoryServer.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateInventoryServer.TabIndex = 50;
            this.btnTerminateInventoryServer.Text = "Terminate Inventory Server";
            this.btnTerminateInventoryServer.UseVisualStyleBackColor = true;
            this.btnTerminateInventoryServer.Click += new System.EventHandler(this.btnTerminateInventoryServer_Click);
            // 
            // btnStopInventoryServer
            // 
            this.btnStopInventoryServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopInventoryServer.Location = new System.Drawing.Point(422, 367);
            this.btnStopInventoryServer.Name = "btnStopInventoryServer";
            this.btnStopInventoryServer.Size = new System.Drawing.Size(150, 45);
            this.btnStopInventoryServer.TabIndex = 49;
            this.btnStopInventoryServer.Text = "Stop Inventory Server";
            this.btnStopInventoryServer.UseVisualStyleBackColor = true;
            this.btnStopInventoryServer.Click += new System.EventHandler(this.btnStopInventoryServer_Click);
            // 
            // btnStartInventoryServer
            // 
            this.btnStartInventoryServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartInventoryServer.Location = new System.Drawing.Point(266, 367);
            this.btnStartInventoryServer.Name = "btnStartInventoryServer";
            this.btnStartInventoryServer.Size = new System.Drawing.Size(150, 45);
            this.btnStartInventoryServer.TabIndex = 48;
            this.btnStartInventoryServer.Text = "Start Inventory Server";
            this.btnStartInventoryServer.UseVisualStyleBackColor = true;
            this.btnStartInventoryServer.Click += new System.EventHandler(this.btnStartInventoryServer_Click);
            // 
            // btnGenerateConfigInventory
            // 
            this.btnGenerateConfigInventory.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigInventory.Name = "btnGenerateConfigInventory";
            this.btnGenerateConfigInventory.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigInventory.TabIndex = 40;
            this.btnGenerateConfigInventory.Text = "Generate Config";
            this.btnGenerateConfigInventory.UseVisualStyleBackColor = true;
            this.btnGenerateConfigInventory.Click += new System.EventHandler(this.btnGenerateConfigInventory_Click);
            // 
            // btnInstallInventoryServer
            // 
            this.btnInstallInventoryServer.Location = new System.Drawing.Point(3, 3);
            this.btnInstallInventoryServer.Name = "btnInstallInventoryServer";
            this.btnInstallInventoryServer.Size = new System.Drawing.Size(150, 45);
            this.btnInstallInventoryServer.TabIndex = 39;
            this.btnInstallInventoryServer.Text = "Install";
            this.btnInstallInventoryServer.UseVisualStyleBackColor = true;
            this.btnInstallInventoryServer.Click += new System.EventHandler(this.btnInstallInventoryServer_Click);
            // 
            // tpBellServer
            // 
            this.tpBellServer.Controls.Add(this.ssBellServer);
            this.tpBellServer.Controls.Add(this.btnTerminateBellServer);
            this.tpBellServer.Controls.Add(this.btnStopBellServer);
            this.tpBellServer.Controls.Add(this.btnStartBellServer);
            this.tpBellServer.Controls.Add(this.btnUninstallBellServer);
            this.tpBellServer.Controls.Add(this.btnOpenLogBellServer);
            this.tpBellServer.Controls.Add(this.btnOpenConfigBellServer);
            this.tpBellServer.Controls.Add(this.btnGenerateConfigBellServer);
            this.tpBellServer.Controls.Add(this.btnInstallBellServer);
            this.tpBellServer.Location = new System.Drawing.Point(4, 22);
            this.tpBellServer.Name = "tpBellServer";
            this.tpBellServer.Size = new System.Drawing.Size(731, 437);
            this.tpBellServer.TabIndex = 7;
            this.tpBellServer.Text = "Bell Server";
            this.tpBellServer.UseVisualStyleBackColor = true;
            // 
            // ssBellServer
            // 
            this.ssBellServer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslBellServer});
            this.ssBellServer.Location = new System.Drawing.Point(0, 415);
            this.ssBellServer.Name = "ssBellServer";
            this.ssBellServer.Size = new System.Drawing.Size(731, 22);
            this.ssBellServer.TabIndex = 63;
            this.ssBellServer.Text = "statusStrip1";
            // 
            // tsslBellServer
            // 
            this.tsslBellServer.Name = "tsslBellServer";
            this.tsslBellServer.Size = new System.Drawing.Size(118, 17);
            this.tsslBellServer.Text = "toolStripStatusLabel1";
            // 
            // btnTerminateBellServer
            // 
            this.btnTerminateBellServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateBellServer.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateBellServer.Name = "btnTerminateBellServer";
            this.btnTerminateBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateBellServer.TabIndex = 62;
            this.btnTerminateBellServer.Text = "Terminate Bell Server";
            this.btnTerminateBellServer.UseVisualStyleBackColor = true;
            this.btnTerminateBellServer.Click += new System.EventHandler(this.btnTerminateBellServer_Click);
            // 
            // btnStopBellServer
            // 
            this.btnStopBellServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopBellServer.Location = new System.Drawing.Point(422, 367);
            this.btnStopBellServer.Name = "btnStopBellServer";
            this.btnStopBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnStopBellServer.TabIndex = 61;
            this.btnStopBellServer.Text = "Stop Bell Server";
            this.btnStopBellServer.UseVisualStyleBackColor = true;
            this.btnStopBellServer.Click += new System.EventHandler(this.btnStopBellServer_Click);
            // 
            // btnStartBellServer
            // 
            this.btnStartBellServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartBellServer.Location = new System.Drawing.Point(266, 367);
            this.btnStartBellServer.Name = "btnStartBellServer";
            this.btnStartBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnStartBellServer.TabIndex = 60;
            this.btnStartBellServer.Text = "Start Bell Server";
            this.btnStartBellServer.UseVisualStyleBackColor = true;
            this.btnStartBellServer.Click += new System.EventHandler(this.btnStartBellServer_Click);
            // 
            // btnUninstallBellServer
            // 
            this.btnUninstallBellServer.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallBellServer.Name = "btnUninstallBellServer";
            this.btnUninstallBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallBellServer.TabIndex = 59;
            this.btnUninstallBellServer.Text = "Uninstall";
            this.btnUninstallBellServer.UseVisualStyleBackColor = true;
            this.btnUninstallBellServer.Click += new System.EventHandler(this.btnUninstallBellServer_Click);
            // 
            // btnOpenLogBellServer
            // 
            this.btnOpenLogBellServer.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogBellServer.Name = "btnOpenLogBellServer";
            this.btnOpenLogBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogBellServer.TabIndex = 58;
            this.btnOpenLogBellServer.Text = "Open Log";
            this.btnOpenLogBellServer.UseVisualStyleBackColor = true;
            this.btnOpenLogBellServer.Click += new System.EventHandler(this.btnOpenLogBellServer_Click);
            // 
            // btnOpenConfigBellServer
            // 
            this.btnOpenConfigBellServer.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigBellServer.Name = "btnOpenConfigBellServer";
            this.btnOpenConfigBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigBellServer.TabIndex = 57;
            this.btnOpenConfigBellServer.Text = "Open Config";
            this.btnOpenConfigBellServer.UseVisualStyleBackColor = true;
            // 
            // btnGenerateConfigBellServer
            // 
            this.btnGenerateConfigBellServer.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigBellServer.Name = "btnGenerateConfigBellServer";
            this.btnGenerateConfigBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigBellServer.TabIndex = 56;
            this.btnGenerateConfigBellServer.Text = "Generate Config";
            this.btnGenerateConfigBellServer.UseVisualStyleBackColor = true;
            this.btnGenerateConfigBellServer.Click += new System.EventHandler(this.btnGenerateConfigBellServer_Click);
            // 
            // btnInstallBellServer
            // 
            this.btnInstallBellServer.Location = new System.Drawing.Point(3, 3);
            this.btnInstallBellServer.Name = "btnInstallBellServer";
            this.btnInstallBellServer.Size = new System.Drawing.Size(150, 45);
            this.btnInstallBellServer.TabIndex = 55;
            this.btnInstallBellServer.Text = "Install";
            this.btnInstallBellServer.UseVisualStyleBackColor = true;
            this.btnInstallBellServer.Click += new System.EventHandler(this.btnInstallBellServer_Click);
            // 
            // tpDDNS
            // 
            this.tpDDNS.Controls.Add(this.btnUninstallDDNS);
            this.tpDDNS.Controls.Add(this.btnOpenLogDDNS);
            this.tpDDNS.Controls.Add(this.btnOpenConfigDDNS);
            this.tpDDNS.Controls.Add(this.btnTerminateDDNSService);
            this.tpDDNS.Controls.Add(this.btnStopDDNSService);
            this.tpDDNS.Controls.Add(this.btnStartDDNSService);
            this.tpDDNS.Controls.Add(this.btnGenerateConfigDDNS);
            this.tpDDNS.Controls.Add(this.btnInstallDDNSService);
            this.tpDDNS.Location = new System.Drawing.Point(4, 22);
            this.tpDDNS.Name = "tpDDNS";
            this.tpDDNS.Size = new System.Drawing.Size(731, 437);
            this.tpDDNS.TabIndex = 6;
            this.tpDDNS.Text = "DDNS";
            this.tpDDNS.UseVisualStyleBackColor = true;
            // 
            // btnUninstallDDNS
            // 
            this.btnUninstallDDNS.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallDDNS.Name = "btnUninstallDDNS";
            this.btnUninstallDDNS.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallDDNS.TabIndex = 66;
            this.btnUninstallDDNS.Text = "Uninstall";
            this.btnUninstallDDNS.UseVisualStyleBackColor = true;
            this.btnUninstallDDNS.Click += new System.EventHandler(this.btnUninstallDDNS_Click);
            // 
            // btnOpenLogDDNS
            // 
            this.btnOpenLogDDNS.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogDDNS.Name = "btnOpenLogDDNS";
            this.btnOpenLogDDNS.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogDDNS.TabIndex = 65;
            this.btnOpenLogDDNS.Text = "Open Log";
            this.btnOpenLogDDNS.UseVisualStyleBackColor = true;
            this.btnOpenLogDDNS.Click += new System.EventHandler(this.btnOpenLogDDNS_Click);
            // 
            // btnOpenConfigDDNS
            // 
            this.btnOpenConfigDDNS.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigDDNS.Name = "btnOpenConfigDDNS";
            this.btnOpenConfigDDNS.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigDDNS.TabIndex = 64;
            this.btnOpenConfigDDNS.Text = "Open Config";
            this.btnOpenConfigDDNS.UseVisualStyleBackColor = true;
            this.btnOpenConfigDDNS.Click += new System.EventHandler(this.btnOpenConfigDDNS_Click);
            // 
            // btnTerminateDDNSService
            // 
            this.btnTerminateDDNSService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateDDNSService.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateDDNSService.Name = "btnTerminateDDNSService";
            this.btnTerminateDDNSService.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateDDNSService.TabIndex = 63;
            this.btnTerminateDDNSService.Text = "Terminate DDNS Server";
            this.btnTerminateDDNSService.UseVisualStyleBackColor = true;
            this.btnTerminateDDNSService.Click += new System.EventHandler(this.btnTerminateDDNSServer_Click);
            // 
            // btnStopDDNSService
            // 
            this.btnStopDDNSService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopDDNSService.Location = new System.Drawing.Point(422, 367);
            this.btnStopDDNSService.Name = "btnStopDDNSService";
            this.btnStopDDNSService.Size = new System.Drawing.Size(150, 45);
            this.btnStopDDNSService.TabIndex = 62;
            this.btnStopDDNSService.Text = "Stop DDNS Server";
            this.btnStopDDNSService.UseVisualStyleBackColor = true;
            this.btnStopDDNSService.Click += new System.EventHandler(this.btnStopDDNSServer_Click);
            // 
            // btnStartDDNSService
            // 
            this.btnStartDDNSService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartDDNSService.Location = new System.Drawing.Point(266, 367);
            this.btnStartDDNSService.Name = "btnStartDDNSService";
            this.btnStartDDNSService.Size = new System.Drawing.Size(150, 45);
            this.btnStartDDNSService.TabIndex = 61;
            this.btnStartDDNSService.Text = "Start DDNS Service";
            this.btnStartDDNSService.UseVisualStyleBackColor = true;
            this.btnStartDDNSService.Click += new System.EventHandler(this.btnStartDDNSServer_Click);
            // 
            // btnGenerateConfigDDNS
            // 
            this.btnGenerateConfigDDNS.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigDDNS.Name = "btnGenerateConfigDDNS";
            this.btnGenerateConfigDDNS.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigDDNS.TabIndex = 54;
            this.btnGenerateConfigDDNS.Text = "Generate Config";
            this.btnGenerateConfigDDNS.UseVisualStyleBackColor = true;
            this.btnGenerateConfigDDNS.Click += new System.EventHandler(this.btnGenerateConfigDDNS_Click);
            // 
            // btnInstallDDNSService
            // 
            this.btnInstallDDNSService.Location = new System.Drawing.Point(3, 3);
            this.btnInstallDDNSService.Name = "btnInstallDDNSService";
            this.btnInstallDDNSService.Size = new System.Drawing.Size(150, 45);
            this.btnInstallDDNSService.TabIndex = 53;
            this.btnInstallDDNSService.Text = "Install";
            this.btnInstallDDNSService.UseVisualStyleBackColor = true;
            this.btnInstallDDNSService.Click += new System.EventHandler(this.btnInstallDDNSServer_Click);
            // 
            // tpWCSU
            // 
            this.tpWCSU.Controls.Add(this.cmbServerTypeStockUploader);
            this.tpWCSU.Controls.Add(this.label5);
            this.tpWCSU.Controls.Add(this.tbxLocationIDStockUploader);
            this.tpWCSU.Controls.Add(this.lblLocationIDStockUploader);
            this.tpWCSU.Controls.Add(this.tbxWCCSStockUploader);
            this.tpWCSU.Controls.Add(this.lblWCCSStockUploader);
            this.tpWCSU.Controls.Add(this.tbxWCCKStockUploader);
            this.tpWCSU.Controls.Add(this.lblWCCKStockUploader);
            this.tpWCSU.Controls.Add(this.ssStockUpdater);
            this.tpWCSU.Controls.Add(this.btnUninstallStockUploaderService);
            this.tpWCSU.Controls.Add(this.btnOpenLogStockUploader);
            this.tpWCSU.Controls.Add(this.btnOpenConfigStockUpdater);
            this.tpWCSU.Controls.Add(this.btnTerminateStockUploader);
            this.tpWCSU.Controls.Add(this.btnStopStockUploader);
            this.tpWCSU.Controls.Add(this.btnStartStockUploader);
            this.tpWCSU.Controls.Add(this.btnGenerateConfigStockUploader);
            this.tpWCSU.Controls.Add(this.btnInstallStockUploaderService);
            this.tpWCSU.Location = new System.Drawing.Point(4, 22);
            this.tpWCSU.Name = "tpWCSU";
            this.tpWCSU.Size = new System.Drawing.Size(731, 437);
            this.tpWCSU.TabIndex = 8;
            this.tpWCSU.Text = "Stock Uploader";
            this.tpWCSU.UseVisualStyleBackColor = true;
            // 
            // ssStockUpdater
            // 
            this.ssStockUpdater.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStockUploader});
            this.ssStockUpdater.Location = new System.Drawing.Point(0, 415);
            this.ssStockUpdater.Name = "ssStockUpdater";
            this.ssStockUpdater.Size = new System.Drawing.Size(731, 22);
            this.ssStockUpdater.TabIndex = 75;
            this.ssStockUpdater.Text = "statusStrip1";
            // 
            // tsslStockUploader
            // 
            this.tsslStockUploader.Name = "tsslStockUploader";
            this.tsslStockUploader.Size = new System.Drawing.Size(118, 17);
            this.tsslStockUploader.Text = "toolStripStatusLabel1";
            // 
            // btnUninstallStockUploaderService
            // 
            this.btnUninstallStockUploaderService.Location = new System.Drawing.Point(3, 54);
            this.btnUninstallStockUploaderService.Name = "btnUninstallStockUploaderService";
            this.btnUninstallStockUploaderService.Size = new System.Drawing.Size(150, 45);
            this.btnUninstallStockUploaderService.TabIndex = 74;
            this.btnUninstallStockUploaderService.Text = "Uninstall";
            this.btnUninstallStockUploaderService.UseVisualStyleBackColor = true;
            this.btnUninstallStockUploaderService.Click += new System.EventHandler(this.btnUninstallStockUpdaterService_Click);
            // 
            // btnOpenLogStockUploader
            // 
            this.btnOpenLogStockUploader.Location = new System.Drawing.Point(3, 264);
            this.btnOpenLogStockUploader.Name = "btnOpenLogStockUploader";
            this.btnOpenLogStockUploader.Size = new System.Drawing.Size(150, 45);
            this.btnOpenLogStockUploader.TabIndex = 73;
            this.btnOpenLogStockUploader.Text = "Open Log";
            this.btnOpenLogStockUploader.UseVisualStyleBackColor = true;
            this.btnOpenLogStockUploader.Click += new System.EventHandler(this.btnOpenLogStockUploader_Click);
            // 
            // btnOpenConfigStockUpdater
            // 
            this.btnOpenConfigStockUpdater.Location = new System.Drawing.Point(3, 213);
            this.btnOpenConfigStockUpdater.Name = "btnOpenConfigStockUpdater";
            this.btnOpenConfigStockUpdater.Size = new System.Drawing.Size(150, 45);
            this.btnOpenConfigStockUpdater.TabIndex = 72;
            this.btnOpenConfigStockUpdater.Text = "Open Config";
            this.btnOpenConfigStockUpdater.UseVisualStyleBackColor = true;
            this.btnOpenConfigStockUpdater.Click += new System.EventHandler(this.btnOpenConfigStockUpdater_Click);
            // 
            // btnTerminateStockUploader
            // 
            this.btnTerminateStockUploader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTerminateStockUploader.Location = new System.Drawing.Point(578, 367);
            this.btnTerminateStockUploader.Name = "btnTerminateStockUploader";
            this.btnTerminateStockUploader.Size = new System.Drawing.Size(150, 45);
            this.btnTerminateStockUploader.TabIndex = 71;
            this.btnTerminateStockUploader.Text = "Terminate WCSU Server";
            this.btnTerminateStockUploader.UseVisualStyleBackColor = true;
            this.btnTerminateStockUploader.Click += new System.EventHandler(this.btnTerminateStockUploader_Click);
            // 
            // btnStopStockUploader
            // 
            this.btnStopStockUploader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopStockUploader.Location = new System.Drawing.Point(422, 367);
            this.btnStopStockUploader.Name = "btnStopStockUploader";
            this.btnStopStockUploader.Size = new System.Drawing.Size(150, 45);
            this.btnStopStockUploader.TabIndex = 70;
            this.btnStopStockUploader.Text = "Stop WCSU Server";
            this.btnStopStockUploader.UseVisualStyleBackColor = true;
            this.btnStopStockUploader.Click += new System.EventHandler(this.btnStopStockUploader_Click);
            // 
            // btnStartStockUploader
            // 
            this.btnStartStockUploader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartStockUploader.Location = new System.Drawing.Point(266, 367);
            this.btnStartStockUploader.Name = "btnStartStockUploader";
            this.btnStartStockUploader.Size = new System.Drawing.Size(150, 45);
            this.btnStartStockUploader.TabIndex = 69;
            this.btnStartStockUploader.Text = "Start WCSU Service";
            this.btnStartStockUploader.UseVisualStyleBackColor = true;
            this.btnStartStockUploader.Click += new System.EventHandler(this.btnStartStockUploader_Click);
            // 
            // btnGenerateConfigStockUploader
            // 
            this.btnGenerateConfigStockUploader.Location = new System.Drawing.Point(3, 162);
            this.btnGenerateConfigStockUploader.Name = "btnGenerateConfigStockUploader";
            this.btnGenerateConfigStockUploader.Size = new System.Drawing.Size(150, 45);
            this.btnGenerateConfigStockUploader.TabIndex = 68;
            this.btnGenerateConfigStockUploader.Text = "Generate Config";
            this.btnGenerateConfigStockUploader.UseVisualStyleBackColor = true;
            this.btnGenerateConfigStockUploader.Click += new System.EventHandler(this.btnGenerateConfigStockUpdater_Click);
            // 
            // btnInstallStockUploaderService
            // 
            this.btnInstallStockUploaderService.Location = new System.Drawing.Point(3, 3);
            this.btnInstallStockUploaderService.Name = "btnInstallStockUploaderService";
            this.btnInstallStockUploaderService.Size = new System.Drawing.Size(150, 45);
            this.btnInstallStockUploaderService.TabIndex = 67;
            this.btnInstallStockUploaderService.Text = "Install";
            this.btnInstallStockUploaderService.UseVisualStyleBackColor = true;
            this.btnInstallStockUploaderService.Click += new System.EventHandler(this.btnInstallStockUpdaterService_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Master Pass";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Password";
            // 
            // tbxMasterPass
            // 
            this.tbxMasterPass.Location = new System.Drawing.Point(12, 64);
            this.tbxMasterPass.Name = "tbxMasterPass";
            this.tbxMasterPass.PasswordChar = '$';
            this.tbxMasterPass.Size = new System.Drawing.Size(100, 20);
            this.tbxMasterPass.TabIndex = 1;
            // 
            // tbxLoginPass
            // 
            this.tbxLoginPass.Location = new System.Drawing.Point(12, 25);
            this.tbxLoginPass.Name = "tbxLoginPass";
            this.tbxLoginPass.PasswordChar = '$';
            this.tbxLoginPass.Size = new System.Drawing.Size(100, 20);
            this.tbxLoginPass.TabIndex = 0;
            this.tbxLoginPass.TextChanged += new System.EventHandler(this.tbxLoginPass_TextChanged);
            // 
            // tbxLog
            // 
            this.tbxLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxLog.Location = new System.Drawing.Point(12, 414);
            this.tbxLog.Multiline = true;
            this.tbxLog.Name = "tbxLog";
            this.tbxLog.ReadOnly = true;
            this.tbxLog.Size = new System.Drawing.Size(100, 65);
            this.tbxLog.TabIndex = 4;
            // 
            // tmrUpdateTSSL
            // 
            this.tmrUpdateTSSL.Enabled = true;
            this.tmrUpdateTSSL.Interval = 1000;
            this.tmrUpdateTSSL.Tick += new System.EventHandler(this.tmrUpdateTSSL_Tick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 13);
            this.label17.TabIndex = 5;
            this.label17.Text = "ServerAddress";
            // 
            // tbxServerAddress
            // 
            this.tbxServerAddress.Location = new System.Drawing.Point(12, 136);
            this.tbxServerAddress.Name = "tbxServerAddress";
            this.tbxServerAddress.Size = new System.Drawing.Size(100, 20);
            this.tbxServerAddress.TabIndex = 6;
            this.tbxServerAddress.Text = "localhost";
            // 
            // tbxStoreID
            // 
            this.tbxStoreID.Location = new System.Drawing.Point(12, 175);
            this.tbxStoreID.Name = "tbxStoreID";
            this.tbxStoreID.ReadOnly = true;
            this.tbxStoreID.Size = new System.Drawing.Size(100, 20);
            this.tbxStoreID.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 159);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 7;
            this.label18.Text = "Store ID";
            // 
            // tbxEmployeeIDN
            // 
            this.tbxEmployeeIDN.Location = new System.Drawing.Point(12, 214);
            this.tbxEmployeeIDN.Name = "tbxEmployeeIDN";
            this.tbxEmployeeIDN.ReadOnly = true;
            this.tbxEmployeeIDN.Size = new System.Drawing.Size(100, 20);
            this.tbxEmployeeIDN.TabIndex = 10;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 198);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 13);
            this.label19.TabIndex = 9;
            this.label19.Text = "Employee IDN";
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.Location = new System.Drawing.Point(12, 240);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(100, 23);
            this.btnGetInfo.TabIndex = 11;
            this.btnGetInfo.Text = "Get Info";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // lblWCCKStockUploader
            // 
            this.lblWCCKStockUploader.AutoSize = true;
            this.lblWCCKStockUploader.Location = new System.Drawing.Point(263, 3);
            this.lblWCCKStockUploader.Name = "lblWCCKStockUploader";
            this.lblWCCKStockUploader.Size = new System.Drawing.Size(39, 13);
            this.lblWCCKStockUploader.TabIndex = 76;
            this.lblWCCKStockUploader.Text = "WCCK";
            // 
            // tbxWCCKStockUploader
            // 
            this.tbxWCCKStockUploader.Location = new System.Drawing.Point(266, 19);
            this.tbxWCCKStockUploader.Name = "tbxWCCKStockUploader";
            this.tbxWCCKStockUploader.Size = new System.Drawing.Size(206, 20);
            this.tbxWCCKStockUploader.TabIndex = 77;
            // 
            // tbxWCCSStockUploader
            // 
            this.tbxWCCSStockUploader.Location = new System.Drawing.Point(266, 58);
            this.tbxWCCSStockUploader.Name = "tbxWCCSStockUploader";
            this.tbxWCCSStockUploader.Size = new System.Drawing.Size(206, 20);
            this.tbxWCCSStockUploader.TabIndex = 79;
            // 
            // lblWCCSStockUploader
            // 
            this.lblWCCSStockUploader.AutoSize = true;
            this.lblWCCSStockUploader.Location = new System.Drawing.Point(263, 42);
            this.lblWCCSStockUploader.Name = "lblWCCSStockUploader";
            this.lblWCCSStockUploader.Size = new System.Drawing.Size(39, 13);
            this.lblWCCSStockUploader.TabIndex = 78;
            this.lblWCCSStockUploader.Text = "WCCS";
            // 
            // tbxLocationIDStockUploader
            // 
            this.tbxLocationIDStockUploader.Location = new System.Drawing.Point(266, 97);
            this.tbxLocationIDStockUploader.Name = "tbxLocationIDStockUploader";
            this.tbxLocationIDStockUploader.Size = new System.Drawing.Size(206, 20);
            this.tbxLocationIDStockUploader.TabIndex = 81;
            // 
            // lblLocationIDStockUploader
            // 
            this.lblLocationIDStockUploader.AutoSize = true;
            this.lblLocationIDStockUploader.Location = new System.Drawing.Point(263, 81);
            this.lblLocationIDStockUploader.Name = "lblLocationIDStockUploader";
            this.lblLocationIDStockUploader.Size = new System.Drawing.Size(62, 13);
            this.lblLocationIDStockUploader.TabIndex = 80;
            this.lblLocationIDStockUploader.Text = "Location ID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(263, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 82;
            this.label5.Text = "Server Type";
            // 
            // cmbServerTypeStockUploader
            // 
            this.cmbServerTypeStockUploader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServerTypeStockUploader.FormattingEnabled = true;
            this.cmbServerTypeStockUploader.Items.AddRange(new object[] {
            "JKT",
            "JKR"});
            this.cmbServerTypeStockUploader.Location = new System.Drawing.Point(266, 141);
            this.cmbServerTypeStockUploader.Name = "cmbServerTypeStockUploader";
            this.cmbServerTypeStockUploader.Size = new System.Drawing.Size(206, 21);
            this.cmbServerTypeStockUploader.TabIndex = 84;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 487);
            this.Controls.Add(this.btnGetInfo);
            this.Controls.Add(this.tbxEmployeeIDN);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbxStoreID);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbxServerAddress);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbxLog);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxMasterPass);
            this.Controls.Add(this.tbxLoginPass);
            this.Name = "frmMain";
            this.Text = "AlteRia";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tcMain.ResumeLayout(false);
            this.tpLogin.ResumeLayout(false);
            this.tpRegisterLocation.ResumeLayout(false);
            this.tpRegisterLocation.PerformLayout();
            this.tpGiftCard.ResumeLayout(false);
            this.tpGiftCard.PerformLayout();
            this.ssGiftcard.ResumeLayout(false);
            this.ssGiftcard.PerformLayout();
            this.tpSales.ResumeLayout(false);
            this.tpSales.PerformLayout();
            this.ssSalesReportStatus.ResumeLayout(false);
            this.ssSalesReportStatus.PerformLayout();
            this.tpLoyalty.ResumeLayout(false);
            this.tpLoyalty.PerformLayout();
            this.ssLoyaltySyncStatus.ResumeLayout(false);
            this.ssLoyaltySyncStatus.PerformLayout();
            this.tpInventory.ResumeLayout(false);
            this.tpInventory.PerformLayout();
            this.ssInventoryServer.ResumeLayout(false);
            this.ssInventoryServer.PerformLayout();
            this.tpBellServer.ResumeLayout(false);
            this.tpBellServer.PerformLayout();
            this.ssBellServer.ResumeLayout(false);
            this.ssBellServer.PerformLayout();
            this.tpDDNS.ResumeLayout(false);
            this.tpWCSU.ResumeLayout(false);
            this.tpWCSU.PerformLayout();
            this.ssStockUpdater.ResumeLayout(false);
            this.ssStockUpdater.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpLogin;
        private System.Windows.Forms.TabPage tpRegisterLocation;
        private System.Windows.Forms.TextBox tbxLoginPass;
        private System.Windows.Forms.TabPage tpGiftCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxLocation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxFranchiseName;
        private System.Windows.Forms.Button btnRegisterLocation;
        private System.Windows.Forms.TextBox tbxAPIKey;
        private System.Windows.Forms.Button btnInstallGiftcardSync;
        private System.Windows.Forms.Button btnCheckLocationRegistration;
        private System.Windows.Forms.Button btnGenerateConfigGiftcard;
        private System.Windows.Forms.TextBox tbxMasterPass;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.StatusStrip ssGiftcard;
        private System.Windows.Forms.ToolStripStatusLabel tsslGiftcardStatus;
        private System.Windows.Forms.Button btnStopGiftcardSync;
        private System.Windows.Forms.Button btnStartGiftcardSync;
        private System.Windows.Forms.Button btnTerminateGiftcardSync;
        private System.Windows.Forms.TextBox tbxLog;
        private System.Windows.Forms.TabPage tpSales;
        private System.Windows.Forms.Button btnGenerateConfigSalesReport;
        private System.Windows.Forms.Button btnInstallSalesReportSync;
        private System.Windows.Forms.Button btnTerminateSalesReport;
        private System.Windows.Forms.Button btnStopSalesReportService;
        private System.Windows.Forms.Button btnStartSalesReportService;
        private System.Windows.Forms.Button btnSROpenConfig;
        private System.Windows.Forms.Button btnSROpenLog;
        private System.Windows.Forms.Button btnexecsp_updatestats;
        private System.Windows.Forms.TabPage tpLoyalty;
        private System.Windows.Forms.Button btnOpenLogLoyaltySync;
        private System.Windows.Forms.Button btnOpenConfigLoyaltySync;
        private System.Windows.Forms.Button btnTerminateLoyaltySync;
        private System.Windows.Forms.Button btnStopLoyaltySync;
        private System.Windows.Forms.Button btnStartLoyaltySync;
        private System.Windows.Forms.Button btnGenerateConfigLoyaltySync;
        private System.Windows.Forms.Button btnInstallLoyaltySync;
        private System.Windows.Forms.StatusStrip ssLoyaltySyncStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslLoyaltySync;
        private System.Windows.Forms.TabPage tpInventory;
        private System.Windows.Forms.Button btnOpenLogInventory;
        private System.Windows.Forms.Button btnOpenConfigInventory;
        private System.Windows.Forms.Button btnTerminateInventoryServer;
        private System.Windows.Forms.Button btnStopInventoryServer;
        private System.Windows.Forms.Button btnStartInventoryServer;
        private System.Windows.Forms.Button btnGenerateConfigInventory;
        private System.Windows.Forms.Button btnInstallInventoryServer;
        private System.Windows.Forms.StatusStrip ssInventoryServer;
        private System.Windows.Forms.ToolStripStatusLabel tsslInventoryServer;
        private System.Windows.Forms.Timer tmrUpdateTSSL;
        private System.Windows.Forms.StatusStrip ssSalesReportStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslSalesReport;
        private System.Windows.Forms.TabPage tpDDNS;
        private System.Windows.Forms.Button btnOpenLogDDNS;
        private System.Windows.Forms.Button btnOpenConfigDDNS;
        private System.Windows.Forms.Button btnTerminateDDNSService;
        private System.Windows.Forms.Button btnStopDDNSService;
        private System.Windows.Forms.Button btnStartDDNSService;
        private System.Windows.Forms.Button btnGenerateConfigDDNS;
        private System.Windows.Forms.Button btnInstallDDNSService;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbxServerAddress;
        private System.Windows.Forms.TextBox tbxStoreID;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbxEmployeeIDN;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Button btnOpenLogGC;
        private System.Windows.Forms.Button btnOpenConfigGC;
        private System.Windows.Forms.Button btnUninstallGiftcard;
        private System.Windows.Forms.Button btnUninstallSalesReport;
        private System.Windows.Forms.Button btnUninstallLoyalty;
        private System.Windows.Forms.Button btnUninstallInventory;
        private System.Windows.Forms.Button btnUninstallDDNS;
        private System.Windows.Forms.Button btnNukeSynced;
        private System.Windows.Forms.TabPage tpBellServer;
        private System.Windows.Forms.StatusStrip ssBellServer;
        private System.Windows.Forms.ToolStripStatusLabel tsslBellServer;
        private System.Windows.Forms.Button btnTerminateBellServer;
        private System.Windows.Forms.Button btnStopBellServer;
        private System.Windows.Forms.Button btnStartBellServer;
        private System.Windows.Forms.Button btnUninstallBellServer;
        private System.Windows.Forms.Button btnOpenLogBellServer;
        private System.Windows.Forms.Button btnOpenConfigBellServer;
        private System.Windows.Forms.Button btnGenerateConfigBellServer;
        private System.Windows.Forms.Button btnInstallBellServer;
        private System.Windows.Forms.TabPage tpWCSU;
        private System.Windows.Forms.StatusStrip ssStockUpdater;
        private System.Windows.Forms.ToolStripStatusLabel tsslStockUploader;
        private System.Windows.Forms.Button btnUninstallStockUploaderService;
        private System.Windows.Forms.Button btnOpenLogStockUploader;
        private System.Windows.Forms.Button btnOpenConfigStockUpdater;
        private System.Windows.Forms.Button btnTerminateStockUploader;
        private System.Windows.Forms.Button btnStopStockUploader;
        private System.Windows.Forms.Button btnStartStockUploader;
        private System.Windows.Forms.Button btnGenerateConfigStockUploader;
        private System.Windows.Forms.Button btnInstallStockUploaderService;
        private System.Windows.Forms.TextBox tbxWCCSStockUploader;
        private System.Windows.Forms.Label lblWCCSStockUploader;
        private System.Windows.Forms.TextBox tbxWCCKStockUploader;
        private System.Windows.Forms.Label lblWCCKStockUploader;
        private System.Windows.Forms.TextBox tbxLocationIDStockUploader;
        private System.Windows.Forms.Label lblLocationIDStockUploader;
        private System.Windows.Forms.ComboBox cmbServerTypeStockUploader;
        private System.Windows.Forms.Label label5;
    }
}
