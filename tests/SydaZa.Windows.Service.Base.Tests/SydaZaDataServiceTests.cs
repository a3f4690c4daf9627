/*
 * Runs the SydaZa data service in-process against a StandInServer hosted at the addresses of this
 * test's App.config. Each test gets its own temporary server folder, holding the StandInComponent,
 * its process and instance configurations, and a ServiceConfiguration written by Configure. Tests
 * check what the service did by counting the calls the server recorded, through Served, and by
 * reading files: the instance configuration the server rewrote, uploads, and the service's log in
 * the test bin. xUnit builds a new instance for each test and calls Dispose after it. Every test
 * therefore calls StartServer first, since Dispose closes the server.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Configuration;
using System.Threading;
using SydaZa.Windows.Service.Base.BaseServiceReference;
using SydaZa.Windows.Service.Base.CoreServiceReference;
using Xunit;

namespace SydaZa.Windows.Service.Base.Tests
{
    // Each test runs the service against the stand-in SydaZa server, at the addresses of this test's App.config.
    public class SydaZaDataServiceTests : IDisposable
    {
        /// <summary>
        /// Token and Key are what StartServer gives the server. The service sends the token and key
        /// from its own settings, so a test that passes another key to StartServer is refused.
        /// </summary>
        private const string Token = "6F9619FF-8B86-D011-B42D-00C04FC964FF";
        private const string Key = "TestKey";
        /// <summary>
        /// Served matches by prefix, so this counts every download of the component.
        /// </summary>
        private const string Download = "DownloadFile StandInComponent";
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The log lies in the test bin because the service runs there in-process; each test starts
        /// with it deleted.
        /// </summary>
        private static readonly string LogFile = Path.Combine(Bin, "SydaZaDataService.log");
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// ComponentName matches components/StandInComponent.dll, and SourceSystemID 1 matches the
        /// .1.xml files the constructor copies. A test that changes a field must call Configure
        /// again for the server to serve it.
        /// </summary>
        private readonly SourceSystemConfiguration sourceSystem = new SourceSystemConfiguration { ComponentName = "StandInComponent", SourceSystemID = 1, LatestVersion = "1.0.0.0", Upgrade = true, Execute = true };
        private StandInServer.StandInServer server;

        // Mono's settings provider reads the entry assembly's config, and the test host has no entry assembly:
        // the service's Settings get the values of this test's App.config here.
        static SydaZaDataServiceTests()
        {
            var settings = (ApplicationSettingsBase)typeof(SydaZaDataService).Assembly.GetType("SydaZa.Windows.Service.Base.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (SettingElement setting in ((ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/SydaZa.Windows.Service.Base.Properties.Settings")).Settings)
            {
                // Each value's XML text is converted to the setting's declared type with the
                // invariant culture. For example, a setting typed int with text 100 becomes 100
                // whatever the current culture.
                settings[setting.Name] = Convert.ChangeType(setting.Value.ValueXml.InnerText, settings.Properties[setting.Name].PropertyType, CultureInfo.InvariantCulture);
            }
        }

        public SydaZaDataServiceTests()
        {
            // DownloadFile on the server reads components/<ComponentName>.dll from this folder.
            Directory.CreateDirectory(Path.Combine(folder, "components"));
            File.Copy(Path.Combine(Bin, "StandInComponent.dll"), Path.Combine(folder, "components", "StandInComponent.dll"));
            File.Copy(Path.Combine(Bin, "ProcessConfiguration.1.xml"), Path.Combine(folder, "ProcessConfiguration.1.xml"));
            File.Copy(Path.Combine(Bin, "InstanceConfiguration.1.xml"), Path.Combine(folder, "InstanceConfiguration.1.xml"));
            // Configure(null) writes a configuration with no once-a-day start time;
            // OnceADayRunsAfterItsStartTimeAndOnlyOnceThatDay rewrites it with one.
            Configure(null);
            // the service keeps its components beside its exe: each test starts without them, and with a new log
            File.Delete(Path.GetDirectoryName(typeof(SydaZaDataService).Assembly.Location) + "\\components\\StandInComponent.dll");
            File.Delete(LogFile);
        }

        public void Dispose()
        {
            server.Close();
        }

        private void StartServer(string key)
        {
            // A new server for each test, with the key it will accept.
            server = new StandInServer.StandInServer(new Guid(Token), key, folder);
            // The endpoints come from the client section of the test assembly's config, the same
            // addresses the service's clients use.
            server.Open(ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(typeof(SydaZaDataServiceTests).Assembly.Location)));
        }

        private void Configure(TimeSpan? onceADayStartTime)
        {
            using (var stream = File.Create(Path.Combine(folder, "ServiceConfiguration.xml")))
            {
                // The server reads this file again on each GetServiceConfiguration, so a rewrite
                // takes effect on the service's next Process.
                new DataContractSerializer(typeof(ServiceConfiguration)).WriteObject(stream, new ServiceConfiguration { Frequency = 60, OnceADayStartTime = onceADayStartTime, SourceSystemConfigurations = new[] { sourceSystem } });
            }
        }

        private int Served(string call)
        {
            // For example, Served("UpdateSourceSystemCurrentVersion") counts reports for any
            // source system and version.
            return server.Calls.Count(served => served.StartsWith(call));
        }

        [Fact]
        public void AWrongKeyIsRefusedAndNothingIsProcessed()
        {
            // The server's key differs from the service's, so SessionInitialisation returns
            // Guid.Empty.
            StartServer("AnotherKey");
            var service = new SydaZaDataService();
            Assert.Contains("Organisation Token or Key Invalid", File.ReadAllText(LogFile));
            // Constructing the service is enough to make the session call; the single recorded
            // call ends with the returned Guid.Empty.
            Assert.EndsWith(Guid.Empty.ToString(), Assert.Single(server.Calls));
            // the service host's start fails with the reason
            var start = Assert.Throws<TargetInvocationException>(() => typeof(SydaZaDataService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { new string[0] }));
            // The reflected OnStart throws TargetInvocationException, so the service's own
            // exception is its InnerException.
            Assert.Contains("Organisation Token or Key Invalid", start.InnerException.Message);
            Assert.DoesNotContain("Service Started", File.ReadAllText(LogFile));
        }

        [Fact]
        public void ACycleDownloadsReportsAndRunsTheComponentWhichReachesTheCoreService()
        {
            StartServer(Key);
            // One cycle against a fresh service: the component is not yet beside the exe, so it is
            // downloaded.
            new SydaZaDataService().Process();
            Assert.Equal(1, Served(Download));
            Assert.Equal(1, Served("UpdateSourceSystemCurrentVersion 1 1.0.0.0"));
            // These three calls come from StandInComponent itself, through the service's
            // CoreClient.
            Assert.Equal(1, Served("GetProcessConfiguration 1"));
            Assert.Equal(1, Served("GetInstanceConfiguration 1"));
            Assert.Equal(1, Served("UpdateInstanceConfiguration 1"));
            // The log is small here, so nothing is uploaded.
            Assert.Equal(0, Served("UploadFile"));
            // The server rewrote this file in UpdateInstanceConfiguration, so it holds the
            // LastProcessedOn the component set.
            using (var stream = File.OpenRead(Path.Combine(folder, "InstanceConfiguration.1.xml")))
            {
                var instances = (InstanceConfiguration[])new DataContractSerializer(typeof(InstanceConfiguration[])).ReadObject(stream);
                Assert.True(instances.Single().LastProcessedOn.HasValue);
            }
        }

        [Fact]
        public void UpgradeDownloadsANewerVersionAndPutsTheOldOneBackWhenTheDownloadFails()
        {
            StartServer(Key);
            var service = new SydaZaDataService();
            service.Process();
            service.Process();
            Assert.Equal(1, Served(Download));

            sourceSystem.LatestVersion = "2.0.0.0";
            Configure(null);
            service.Process();
            // A newer LatestVersion makes the next cycle download again.
            Assert.Equal(2, Served(Download));

            // With the component gone from the server, FileInfo.Length throws in DownloadFile, so
            // this download fails.
            File.Delete(Path.Combine(folder, "components", "StandInComponent.dll"));
            service.Process();
            Assert.Equal(3, Served(Download));
            Assert.Equal(4, Served("UpdateSourceSystemCurrentVersion 1 1.0.0.0"));
            Assert.Equal(4, Served("UpdateInstanceConfiguration 1"));
        }

        [Fact]
        public void OnceADayRunsAfterItsStartTimeAndOnlyOnceThatDay()
        {
            StartServer(Key);
            // A start time one tick before midnight lies after the current time of day, so this
            // cycle does nothing.
            Configure(TimeSpan.FromDays(1) - TimeSpan.FromTicks(1));
            var service = new SydaZaDataService();
            service.Process();
            Assert.Equal(0, Served("UpdateSourceSystemCurrentVersion"));

            // A start time of zero has passed, so the first cycle runs and the second one, on the
            // same day, does not.
            Configure(TimeSpan.Zero);
            service.Process();
            service.Process();
            Assert.Equal(1, Served("UpdateSourceSystemCurrentVersion"));
        }

        [Fact]
        public void ALogOfMaxLogSizeIsUploadedAndThenDeleted()
        {
            StartServer(Key);
            // 100000 characters that the test expects to reach the service's maximum log size.
            File.WriteAllText(LogFile, new string('x', 100000));
            new SydaZaDataService().Process();
            var upload = server.Calls.Single(call => call.StartsWith("UploadFile"));
            // The recorded call is "UploadFile", then the FileType, then the file name, which the
            // test expects to start with "LogFile" and the token.
            Assert.StartsWith("UploadFile Log LogFile " + new Guid(Token) + " ", upload);
            // The uploaded file is larger than what was written, since it also holds the lines the
            // service logged before uploading.
            Assert.True(new FileInfo(Path.Combine(folder, "uploads", upload.Substring("UploadFile Log ".Length))).Length > 100000);
            // After the upload, the log either no longer exists or holds none of the x's.
            Assert.False(File.Exists(LogFile) && File.ReadAllText(LogFile).Contains("xxx"));

            // an upload that fails leaves the log open to the lines that say so
            Directory.Delete(Path.Combine(folder, "uploads"), true);
            // A file named uploads makes Directory.CreateDirectory throw on the server, so the
            // upload fails.
            File.WriteAllText(Path.Combine(folder, "uploads"), "");
            File.WriteAllText(LogFile, new string('x', 100000));
            new SydaZaDataService().Process();
            Assert.Contains("Upload Log File Error", File.ReadAllText(LogFile));
        }

        [Fact]
        public void UnderMonoServiceTheServiceRunsPausesContinuesAndStops()
        {
            StartServer(Key);
            // Empty username and password select integrated security, as in ProjectInstallerTests.
            var dir = ProjectInstallerTests.InstallCopy("/token=" + Token, "/securitykey=" + Key, "/server=localhost", "/database=SydaZa", "/username=", "/password=", @"/datafolder=\\");
            var lockFile = Path.Combine(dir, "service.lock");
            var log = Path.Combine(dir, "SydaZaDataService.log");
            // mono-service writes the service's process id into the lock file, which the signals
            // below are sent to.
            ProjectInstallerTests.Run("mono-service", "-l:" + lockFile + " -d:" + dir + " SydaZa.Windows.Service.Base.exe");
            try
            {
                WaitForLog(log, "Component Execution Completed.");
                // Each pair holds a signal and the word the test expects the service to log once
                // it has handled it.
                foreach (var signal in new[] { "USR1 Paused", "USR2 Continue", "TERM Stopped" }.Select(pair => pair.Split(' ')))
                {
                    ProjectInstallerTests.Run("kill", "-" + signal[0] + " " + File.ReadAllText(lockFile).Trim());
                    WaitForLog(log, "Lorvotor BIT Windows Service " + signal[1]);
                }
            }
            finally
            {
                if (File.Exists(lockFile))
                {
                    // If the service is still running, for example after a failed wait, it is
                    // killed with the default TERM signal.
                    ProjectInstallerTests.Run("kill", File.ReadAllText(lockFile).Trim());
                }
            }
            // Between its start and its stop, the hosted service ran exactly one cycle.
            Assert.Equal(1, Served("UpdateInstanceConfiguration 1"));

            // a cycle that ends after a pause leaves its timer stopped
            var service = new SydaZaDataService();
            typeof(SydaZaDataService).GetMethod("OnPause", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
            // OnTimer is called directly after OnPause, as when a cycle ends during a pause.
            service.OnTimer(null, null);
            Assert.False(((System.Timers.Timer)typeof(SydaZaDataService).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service)).Enabled);
        }

        private static void WaitForLog(string log, string line)
        {
            // At most 150 tries of 200 ms each, about 30 seconds, before the assertion below fails
            // with the last read of the log.
            for (var tries = 0; tries < 150 && !(File.Exists(log) && File.ReadAllText(log).Contains(line)); tries++)
            {
                Thread.Sleep(200);
            }
            Assert.Contains(line, File.ReadAllText(log));
        }
    }
}
