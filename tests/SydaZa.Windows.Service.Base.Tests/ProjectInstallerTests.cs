using System;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace SydaZa.Windows.Service.Base.Tests
{
    public class ProjectInstallerTests
    {
        /// <summary>
        /// The config file name that InstallCopy copies beside the exe and that the tests read back
        /// from the install folder.
        /// </summary>
        internal const string ConfigName = "SydaZa.Windows.Service.Base.exe.config";

        // Copies the built service to a new folder and installs it there with the InstallUtil stand-in, as the README does.
        internal static string InstallCopy(params string[] parameters)
        {
            // A random name under the temp path gives each call its own folder, so the installs
            // never write over each other's config.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (var file in new[] { "SydaZa.Windows.Service.Base.exe", ConfigName, "NLog.dll", "NLog.config" })
            {
                // The files come from the test's base directory, so the build must put them beside
                // the test assembly; File.Copy throws if one is missing.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(dir, file));
            }
            var installUtil = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstallUtil.exe");
            // Mono splits the arguments as a shell does: a backslash within quotes is doubled
            Run("mono", string.Join(" ", new[] { installUtil }.Concat(parameters).Concat(new[] { Path.Combine(dir, "SydaZa.Windows.Service.Base.exe") }).Select(arg => "\"" + arg.Replace("\\", "\\\\") + "\"")));
            return dir;
        }

        internal static void Run(string fileName, string arguments)
        {
            // No output is redirected, so the child's output appears with the test's own.
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                // A failed install or service command fails the calling test here, before any of
                // its file checks.
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void AfterInstallWritesTheOrganisationAndDatabaseSettingsIntoTheConfig()
        {
            // The SQL-login case, with every parameter given a value.
            var sqlLogin = InstallCopy("/token=6F9619FF-8B86-D011-B42D-00C04FC964FF", "/securitykey=SecretKey", "/server=DbServer", "/database=Sales", "/username=Reader", "/password=Pass", "/datafolder=/srv/SydaZa");
            var config = File.ReadAllText(Path.Combine(sqlLogin, ConfigName));
            Assert.Contains("<value>6F9619FF-8B86-D011-B42D-00C04FC964FF</value>", config);
            Assert.Contains("<value>SecretKey</value>", config);
            Assert.Contains("connectionString=\"Data Source=DbServer;Initial Catalog=Sales;User ID=Reader;Password=Pass;Connect Timeout=360\"", config);
            Assert.Contains("value=\"/srv/SydaZa\"", config);
            Assert.Contains("Confguration File Updates Completed", File.ReadAllText(sqlLogin + "\\PostInstalllog.txt"));

            // Empty username and password are expected to give integrated security. A data folder
            // of two backslashes is expected to become the install folder itself, as the check
            // after the next one shows.
            var integratedSecurity = InstallCopy("/token=6F9619FF-8B86-D011-B42D-00C04FC964FF", "/securitykey=SecretKey", "/server=DbServer", "/database=Sales", "/username=", "/password=", @"/datafolder=\\");
            config = File.ReadAllText(Path.Combine(integratedSecurity, ConfigName));
            Assert.Contains("connectionString=\"Data Source=DbServer;Initial Catalog=Sales;Integrated Security=true;Connect Timeout=360\"", config);
            Assert.Contains("value=\"" + integratedSecurity + "\"", config);

            // a key, password and folder with the characters that XML and connection strings give a meaning
            var specialCharacters = InstallCopy("/token=6F9619FF-8B86-D011-B42D-00C04FC964FF", "/securitykey=Key&<", "/server=DbServer", "/database=Sales", "/username=Reader", "/password=Pa;ss&<'", "/datafolder=/srv/R&D");
            // Reading the values back through ConfigurationManager and DbConnectionStringBuilder,
            // rather than searching the text, lets the test pass however the installer escaped
            // them, as long as they parse back unchanged.
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(specialCharacters, ConfigName) }, ConfigurationUserLevel.None);
            var connection = new DbConnectionStringBuilder { ConnectionString = configuration.ConnectionStrings.ConnectionStrings["SourceSystem"].ConnectionString };
            Assert.Equal("Pa;ss&<'", connection["Password"]);
            Assert.Equal("/srv/R&D", configuration.AppSettings.Settings["DataFolder"].Value);
        }
    }
}
