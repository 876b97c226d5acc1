/*
 * Marked for the install tools by RunInstaller; the constructor calls InitializeComponent, which
 * sets up the service's account and start-mode installers.
 */
namespace DorleRo
{
    using System.Configuration.Install;
    using System.ServiceProcess;

    [System.ComponentModel.RunInstaller(true)]
    public partial class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Public Constructor for ProjectInstaller.
        /// </summary>
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
