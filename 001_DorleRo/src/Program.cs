namespace DorleRo
{
    using System.ServiceProcess;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Hands the single service instance to the service control manager. Run blocks until
            // the service stops.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new svcDorleRo()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
