// Stand-in for the remote service behind IBetaService: its settings, read from App.config (the data folder may also come from the command line).
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace BetaServiceStandIn
{
    public class StandInSettings
    {
        public string Address { get; private set; }
        public string ConnectivityAddress { get; private set; }
        public string DataFolder { get; private set; }
        public string[] BetaUsers { get; private set; }
        public string CurrentVersion { get; private set; }
        public string CurrentVersionInstallerUrl { get; private set; }
        public string CurrentVersionInstallerFile { get; private set; }
        public string OrderRecipient { get; private set; }
        public string AdvertisementFile { get; private set; }

        public string OutboxFolder { get { return Path.Combine(DataFolder, "outbox"); } }

        /// <summary>
        /// Reads the settings; a first command-line argument replaces the configured data folder.
        /// A relative data folder is taken from the program's own folder.
        /// </summary>
        public static StandInSettings Load(string[] args)
        {
            var folder = args.Length > 0 ? args[0] : Read("dataFolder", "data");
            return new StandInSettings
            {
                Address = Read("address", "net.tcp://localhost:8733/BetaService"),
                ConnectivityAddress = Read("connectivityAddress", "http://localhost:8734/Service/"),
                DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder),
                BetaUsers = Read("betaUsers", "beta").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim()).ToArray(),
                CurrentVersion = Read("currentVersion", "1.10"),
                CurrentVersionInstallerUrl = Read("currentVersionInstallerUrl", "http://localhost:8734/Service/GarbeViaSetup.msi"),
                CurrentVersionInstallerFile = Read("currentVersionInstallerFile", "GarbeViaSetup.msi"),
                OrderRecipient = Read("orderRecipient", "orders@localhost"),
                AdvertisementFile = Read("advertisementFile", "advertisement.png")
            };
        }

        public bool IsBetaUser(string userName)
        {
            return BetaUsers.Contains(userName, StringComparer.OrdinalIgnoreCase);
        }

        private static string Read(string key, string fallback)
        {
            var value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? fallback : value;
        }
    }
}
