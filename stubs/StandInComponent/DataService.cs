// Stand-in for a SydaZa data component, which the service downloads from the SydaZa server and which
// cannot be had here. It reads its configuration through the service's own CoreClient, logs through the
// service's logger, and sends its instance configuration back with LastProcessedOn set.
using System;
using System.Collections.Specialized;
using System.Configuration;
using SydaZa.Windows.Service.Base.CoreServiceReference;

namespace StandInComponent
{
    public class DataService
    {
        private readonly long sourceSystemID;
        private readonly NLog.Logger logger;

        public DataService(Guid organisationToken, long sourceSystemID, NLog.Logger logger, string homeDirectory, NameValueCollection appSettings, ConnectionStringSettingsCollection connectionStrings)
        {
            this.sourceSystemID = sourceSystemID;
            this.logger = logger;
        }

        public void InitiateProcess(Guid sessionToken)
        {
            var coreClient = new CoreClient();
            var processConfiguration = coreClient.GetProcessConfiguration(sessionToken, sourceSystemID);
            var instanceConfigurations = coreClient.GetInstanceConfiguration(sessionToken, sourceSystemID);
            foreach (var instanceConfiguration in instanceConfigurations)
            {
                logger.Info("StandInComponent processed " + instanceConfiguration.EntityName + " in files of " + processConfiguration.RowsPerFile + " rows");
                instanceConfiguration.LastProcessedOn = DateTime.Now;
            }
            coreClient.UpdateInstanceConfiguration(sessionToken, sourceSystemID, instanceConfigurations);
        }
    }
}
