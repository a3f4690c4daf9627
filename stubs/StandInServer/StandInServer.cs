// Stand-in for the SydaZa server, which cannot be had here: it commands the machines that run this
// service, so it is not rebuilt. It hosts the service's own contracts IBase, ITransfer and ICore with
// Mono's ServiceHost on basicHttpBinding, each at the address that the service's config names, and does
// what the service's calls need and no more. What it serves stands in its folder as DataContract XML:
// ServiceConfiguration.xml, ProcessConfiguration.<SourceSystemID>.xml, InstanceConfiguration.<SourceSystemID>.xml,
// and components/<ComponentName>.dll; uploads go to uploads/. It prints each call that it serves.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading.Tasks;
using SydaZa.Windows.Service.Base.BaseServiceReference;
using SydaZa.Windows.Service.Base.CoreServiceReference;
using SydaZa.Windows.Service.Base.TransferServiceReference;
using ServiceConfiguration = SydaZa.Windows.Service.Base.BaseServiceReference.ServiceConfiguration;
using FileType = SydaZa.Windows.Service.Base.TransferServiceReference.FileType;

namespace StandInServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class StandInServer : IBase, ITransfer, ICore
    {
        public readonly List<string> Calls = new List<string>();
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();
        private readonly Guid organisationToken;
        private readonly string organisationSecretKey;
        private readonly string folder;

        public StandInServer(Guid organisationToken, string organisationSecretKey, string folder)
        {
            this.organisationToken = organisationToken;
            this.organisationSecretKey = organisationSecretKey;
            this.folder = folder;
        }

        // StandInServer.exe <organisation token> <key>: serves what stands beside it, at the addresses of the service's config beside it
        static void Main(string[] args)
        {
            var server = new StandInServer(new Guid(args[0]), args[1], AppDomain.CurrentDomain.BaseDirectory);
            server.Open(ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(typeof(IBase).Assembly.Location)));
            Console.WriteLine("Stand-in SydaZa server listening; kill it to stop it.");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Open(ServiceModelSectionGroup serviceModel)
        {
            foreach (ChannelEndpointElement endpoint in serviceModel.Client.Endpoints)
            {
                var binding = new BasicHttpBinding();
                if (endpoint.BindingConfiguration != string.Empty)
                {
                    serviceModel.Bindings.BasicHttpBinding.Bindings[endpoint.BindingConfiguration].ApplyConfiguration(binding);
                }
                var contract = new[] { typeof(IBase), typeof(ITransfer), typeof(ICore) }
                    .Single(type => type.GetCustomAttribute<ServiceContractAttribute>().ConfigurationName == endpoint.Contract);
                var host = new ServiceHost(this, endpoint.Address);
                host.AddServiceEndpoint(contract, binding, endpoint.Address);
                host.Open();
                hosts.Add(host);
            }
        }

        public void Close()
        {
            hosts.ForEach(host => host.Close());
        }

        private void Served(string call)
        {
            lock (Calls)
            {
                Calls.Add(call);
            }
            Console.WriteLine(DateTime.Now.ToString("s") + " " + call);
        }

        private T Read<T>(string fileName)
        {
            using (var stream = File.OpenRead(Path.Combine(folder, fileName)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        public Guid SessionInitialisation(Guid OrganisationToken, string OrganisationSecretKey)
        {
            var sessionToken = OrganisationToken == organisationToken && OrganisationSecretKey == organisationSecretKey ? Guid.NewGuid() : Guid.Empty;
            Served("SessionInitialisation " + OrganisationToken + " -> " + sessionToken);
            return sessionToken;
        }

        public ServiceConfiguration GetServiceConfiguration(Guid sessionToken)
        {
            Served("GetServiceConfiguration");
            return Read<ServiceConfiguration>("ServiceConfiguration.xml");
        }

        public bool UpdateSourceSystemCurrentVersion(Guid sessionToken, long SourceSystemID, string CurrentVersion)
        {
            Served("UpdateSourceSystemCurrentVersion " + SourceSystemID + " " + CurrentVersion);
            return true;
        }

        public RemoteFileInfo DownloadFile(DownloadRequest request)
        {
            Served("DownloadFile " + request.ComponentName);
            var component = new FileInfo(Path.Combine(folder, "components", request.ComponentName + ".dll"));
            return new RemoteFileInfo(component.Name, FileType.Data, component.Length, request.SessionToken, component.OpenRead());
        }

        public UploadFileResponse UploadFile(RemoteFileInfo request)
        {
            Served("UploadFile " + request.FileType + " " + request.FileName);
            Directory.CreateDirectory(Path.Combine(folder, "uploads"));
            using (var file = File.Create(Path.Combine(folder, "uploads", request.FileName)))
            {
                request.FileByteStream.CopyTo(file);
            }
            return new UploadFileResponse();
        }

        public bool IsAlive()
        {
            Served("IsAlive");
            return true;
        }

        public ProcessConfiguration GetProcessConfiguration(Guid sessionToken, long sourceSystemID)
        {
            Served("GetProcessConfiguration " + sourceSystemID);
            return Read<ProcessConfiguration>("ProcessConfiguration." + sourceSystemID + ".xml");
        }

        public InstanceConfiguration[] GetInstanceConfiguration(Guid sessionToken, long sourceSystemID)
        {
            Served("GetInstanceConfiguration " + sourceSystemID);
            return Read<InstanceConfiguration[]>("InstanceConfiguration." + sourceSystemID + ".xml");
        }

        public bool UpdateInstanceConfiguration(Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration)
        {
            Served("UpdateInstanceConfiguration " + sourceSystemID + " LastProcessedOn " + string.Join(", ", instanceConfiguration.Select(instance => instance.LastProcessedOn)));
            using (var stream = File.Create(Path.Combine(folder, "InstanceConfiguration." + sourceSystemID + ".xml")))
            {
                new DataContractSerializer(typeof(InstanceConfiguration[])).WriteObject(stream, instanceConfiguration);
            }
            return true;
        }

        public bool ExtendSession(Guid OrganisationToken, Guid sessionToken) { throw new NotSupportedException(); }
        public Task<bool> IsAliveAsync() { throw new NotSupportedException(); }
        public Task<Guid> SessionInitialisationAsync(Guid OrganisationToken, string OrganisationSecretKey) { throw new NotSupportedException(); }
        public Task<bool> ExtendSessionAsync(Guid OrganisationToken, Guid sessionToken) { throw new NotSupportedException(); }
        public Task<ServiceConfiguration> GetServiceConfigurationAsync(Guid sessionToken) { throw new NotSupportedException(); }
        public Task<bool> UpdateSourceSystemCurrentVersionAsync(Guid sessionToken, long SourceSystemID, string CurrentVersion) { throw new NotSupportedException(); }
        public Task<UploadFileResponse> UploadFileAsync(RemoteFileInfo request) { throw new NotSupportedException(); }
        public Task<RemoteFileInfo> DownloadFileAsync(DownloadRequest request) { throw new NotSupportedException(); }
        public Task<ProcessConfiguration> GetProcessConfigurationAsync(Guid sessionToken, long sourceSystemID) { throw new NotSupportedException(); }
        public Task<InstanceConfiguration[]> GetInstanceConfigurationAsync(Guid sessionToken, long sourceSystemID) { throw new NotSupportedException(); }
        public Task<bool> UpdateInstanceConfigurationAsync(Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration) { throw new NotSupportedException(); }
    }
}
