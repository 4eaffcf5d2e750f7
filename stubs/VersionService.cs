// Stands in for the update (version) service that Tools > Check for updates and the automatic
// check ask (VersionManagerService.VersionManagerClient in the program): a WCF service with
// BasicHttpBinding on http://127.0.0.1:8731/VersionManager. It compares the version it is sent
// with the current production version it is started with.
// Options: --version <current production version, default 1.0.0.0> --version-port <8731>
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ZensaZa.Stubs
{
    /// <summary>
    /// The program's UpdateMode (MatchImageInfo.cs): same data contract name and namespace.
    /// </summary>
    [DataContract(Name = "UpdateMode", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public enum UpdateMode
    {
        [EnumMember] NotApplicable,
        [EnumMember] None,
        [EnumMember] Revision,
        [EnumMember] Build,
        [EnumMember] Minor,
        [EnumMember] Major,
    }

    /// <summary>
    /// The program's IVersionManager (MatchImageInfo.cs): same contract name, namespace and actions.
    /// </summary>
    [ServiceContract(Name = "IVersionManager", Namespace = "http://tempuri.org/")]
    public interface IVersionManager
    {
        [OperationContract(Action = "http://tempuri.org/IVersionManager/CurrentProductionVersion", ReplyAction = "http://tempuri.org/IVersionManager/CurrentProductionVersionResponse")]
        int[] CurrentProductionVersion();

        [OperationContract(Action = "http://tempuri.org/IVersionManager/GetProductionUpdateStatus", ReplyAction = "http://tempuri.org/IVersionManager/GetProductionUpdateStatusResponse")]
        UpdateMode GetProductionUpdateStatus(string version);

        [OperationContract(Action = "http://tempuri.org/IVersionManager/IsCurrentVersionFree", ReplyAction = "http://tempuri.org/IVersionManager/IsCurrentVersionFreeResponse")]
        bool IsCurrentVersionFree(string RegistrationCode);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    internal class VersionService : IVersionManager
    {
        private static ServiceHost host;

        private readonly Version production;

        private VersionService(Version production)
        {
            this.production = production;
        }

        /// <summary>
        /// Opens the service; the default version is that of the program's assembly (it sets none,
        /// so 1.0.0.0).
        /// </summary>
        internal static void Start(string[] args)
        {
            var version = Version.Parse(Program.Arg(args, "--version", "1.0.0.0"));
            var port = Program.Arg(args, "--version-port", "8731");
            host = new ServiceHost(new VersionService(version));
            // Exact host name matching keeps the listener on 127.0.0.1 rather than every address.
            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(IVersionManager), binding, "http://127.0.0.1:" + port + "/VersionManager");
            host.Open();
        }

        internal static void Stop()
        {
            host.Close();
        }

        public int[] CurrentProductionVersion()
        {
            return production.ToString().Split('.').Select(int.Parse).ToArray();
        }

        /// <summary>
        /// The first part in which the sent version is behind production gives the mode; a version
        /// that is not behind needs no update, one that cannot be read cannot be checked.
        /// </summary>
        public UpdateMode GetProductionUpdateStatus(string version)
        {
            Version sent;
            if (!Version.TryParse(version, out sent)) return UpdateMode.NotApplicable;
            if (sent >= production) return UpdateMode.None;
            if (sent.Major != production.Major) return UpdateMode.Major;
            if (sent.Minor != production.Minor) return UpdateMode.Minor;
            if (sent.Build != production.Build) return UpdateMode.Build;
            return UpdateMode.Revision;
        }

        /// <summary>
        /// Whether a registration may upgrade for free is the licence server's question; the
        /// stand-in grants no free upgrade.
        /// </summary>
        public bool IsCurrentVersionFree(string RegistrationCode)
        {
            return false;
        }
    }
}
