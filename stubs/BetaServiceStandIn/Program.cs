// Stand-in for the remote service behind IBetaService: the console host (WCF net.tcp endpoint plus the HTTP connectivity answer and update download).
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using GarbeVia.BusinessLayer.BetaService;

namespace BetaServiceStandIn
{
    public static class Program
    {
        /// <summary>
        /// Usage: BetaServiceStandIn.exe [data folder]. Stops on Enter; without a console input it runs until killed.
        /// </summary>
        public static int Main(string[] args)
        {
            var settings = StandInSettings.Load(args);
            StandInService.Settings = settings;
            StandInService.Accounts = new Accounts(settings);
            StandInService.Data = new SyncedTables(settings.DataFolder);
            StandInService.Outbox = new Outbox(settings.OutboxFolder);

            // DataSets, orders and attachments are far larger than the binding's default quotas.
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            using (new ConnectivityResponder(settings.ConnectivityAddress, settings.CurrentVersionInstallerUrl,
                                             Path.Combine(settings.DataFolder, settings.CurrentVersionInstallerFile)))
            {
                var host = new ServiceHost(typeof(StandInService));
                host.AddServiceEndpoint(typeof(IBetaService), binding, settings.Address);
                host.Open();
                Console.WriteLine("BetaService stand-in listening at {0}, connectivity check at {1}, data in {2}",
                                  settings.Address, settings.ConnectivityAddress, settings.DataFolder);
                Console.WriteLine("Press Enter to stop.");
                if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
                host.Close();
            }
            return 0;
        }
    }
}
