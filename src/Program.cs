namespace NBiox32Host
{
    using System.ServiceProcess;
    using System.Configuration.Install;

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
				new NBioService() 
			};
            // Blocks until the service stops; the process must be started by the service control
            // manager.
            ServiceBase.Run(ServicesToRun);   
        }
    }
}
