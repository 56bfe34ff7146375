namespace NBiox32Host
{
    using System;
    using System.Linq;
    using System.ServiceProcess;
    using System.Xml;
    using System.IO;
    using System.ServiceModel;
    using NBioServicex32;
    using System.Diagnostics;

    public class NBioService : ServiceBase
    {
		EventLog ev = new EventLog("Application", ".", "NBiox32Service");
		private ServiceHost host;
		private string mvHostName = "localhost";
		private System.ComponentModel.IContainer components;

        public NBioService()
        {
            this.InitializeComponent();
        }

		protected override void OnStart(string[] args)
		{
			ev.Source = "NBiox32Service";
			ReadConfig();

			Type oServiceType = typeof(NBioSrvx32);
			Uri[] mvBaseAddress = new Uri[] { new Uri(string.Format("net.tcp://{0}/NBioService", mvHostName)) };
			host = new ServiceHost(oServiceType, mvBaseAddress);

			NetTcpBinding tcp_Binding = new NetTcpBinding(SecurityMode.None, false);
			// Idle connections stay open for just under a day before the server drops them.
			tcp_Binding.ReceiveTimeout = new TimeSpan(23, 59, 59);
			host.AddServiceEndpoint(typeof(INBioSrvx32), tcp_Binding, mvBaseAddress[0], mvBaseAddress[0]);

			try
			{
				// Forces one call at a time; a failure here is logged as event 100 and startup
				// still continues.
				for (int x = 0; x < host.Description.Behaviors.Count; x++)
				{
					if (host.Description.Behaviors[x].GetType() == typeof(ServiceBehaviorAttribute))
					{
						ServiceBehaviorAttribute b = (ServiceBehaviorAttribute)host.Description.Behaviors[x];
						b.ConcurrencyMode = ConcurrencyMode.Single;
					}
				}
			}
			catch (Exception ex)
			{
				ev.WriteEntry(ex.Message, EventLogEntryType.Error, 100);
			}
			try
			{
				host.Open();
				ev.WriteEntry(string.Format("Serviço NBiox32 a correr em {0} pronto para conecções", mvHostName), EventLogEntryType.Information, 0); //mostra no log a informação
			}
			catch (Exception ex)
			{
				ev.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error, 0); //mostra no log a informação
				// Rethrow so the service fails to start instead of running with no listener.
				throw;
			}
		}

        protected override void OnStop()
        {
			// Close throws on a faulted host, so a faulted host is aborted instead.
			if (host.State == CommunicationState.Faulted)
				host.Abort();
			else
				host.Close();
		}

		// This method reads in config values from the config file
		private void ReadConfig()
		{
			// A missing or malformed config file is ignored, and the default host name stays.
			try
			{
				// Get a DirectoryInfo object pointing to the common app data directory.
				DirectoryInfo dinfo = new DirectoryInfo(string.Format(@"{0}\jalridor\nbioservice", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));

				// Open the config file with an xml reader; using closes it also when reading fails
				using (XmlTextReader xmlConfigReader = new XmlTextReader(string.Format(@"{0}\NBioServiceConfig.xml", dinfo.FullName)))
				{
					// No external DTDs or entities are fetched while the config is read.
					xmlConfigReader.XmlResolver = null;

					// Step through the elements.  If we find elements named
					// "HostName" set the local variable from the config file.
					while (xmlConfigReader.Read())
					{
						if (xmlConfigReader.LocalName == "HostName")
						{
							mvHostName = xmlConfigReader.ReadElementString();
							break;
						}
					}
				}
			}
			catch
			{}

		}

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

        private void InitializeComponent()
        {
            this.ServiceName = "NBiox32Service";
        }
    }
}
