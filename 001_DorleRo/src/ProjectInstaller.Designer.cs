namespace DorleRo
{
    using System.Configuration.Install;
    using System.ServiceProcess;

    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        private ServiceProcessInstaller svcprocinstDorleRo;
        private ServiceInstaller svcinstDorleRo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.svcprocinstDorleRo = new System.ServiceProcess.ServiceProcessInstaller();
            this.svcinstDorleRo = new System.ServiceProcess.ServiceInstaller();
            // 
            // svcprocinstDorleRo
            // 
            this.svcprocinstDorleRo.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.svcprocinstDorleRo.Password = null;
            this.svcprocinstDorleRo.Username = null;
            // 
            // svcinstDorleRo
            // 
            this.svcinstDorleRo.ServiceName = "Syletro Sales Report";
            this.svcinstDorleRo.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.svcprocinstDorleRo,
            this.svcinstDorleRo});

        }

        #endregion
    }
}
