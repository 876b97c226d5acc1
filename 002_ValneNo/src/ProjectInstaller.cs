/*
 * Registers the service when an installer tool runs this assembly: RunInstaller(true) exposes the
 * class, and InitializeComponent adds a process installer and a service installer, with automatic
 * start, to Installers.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

namespace ValneNo
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        /// <summary>
        /// InitializeComponent sets this to LocalSystem, so no user name or password is stored and
        /// the service process runs with broad local privileges.
        /// </summary>
        private ServiceProcessInstaller svcprocinstValneNo;
        private ServiceInstaller svcinstValneNo;
        private IContainer components = null;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.svcprocinstValneNo = new ServiceProcessInstaller()
            {
                Account = ServiceAccount.LocalSystem,
                Password = null,
                Username = null
            };
            this.svcinstValneNo = new ServiceInstaller()
            {
                ServiceName = "Syletro Inventory Server",
                StartType = ServiceStartMode.Automatic
            };

            this.Installers.AddRange(new Installer[] {
                this.svcprocinstValneNo,
                this.svcinstValneNo});
        }
        #endregion

    }
}
