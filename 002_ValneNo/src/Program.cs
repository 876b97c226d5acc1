/*
 * Hands one svcValneNo instance to ServiceBase.Run, which blocks and serves the service control
 * manager's start and stop requests until the service ends.
 */
using System.ServiceProcess;

namespace ValneNo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new svcValneNo()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
