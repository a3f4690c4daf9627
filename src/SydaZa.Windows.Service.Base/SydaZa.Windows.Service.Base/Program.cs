using System.ServiceProcess;
using NLog;

namespace SydaZa.Windows.Service.Base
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
				new SydaZaDataService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
