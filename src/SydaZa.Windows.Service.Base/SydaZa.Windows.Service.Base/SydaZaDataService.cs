using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Timers;

namespace SydaZa.Windows.Service.Base
{
    public partial class SydaZaDataService : ServiceBase
    {
        private System.Timers.Timer timer;
        private Guid sessionToken = new Guid();
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        private BaseServiceReference.IBase baseClient = new BaseServiceReference.BaseClient();
        private System.Collections.Specialized.NameValueCollection applicationSettings = ConfigurationManager.AppSettings;
        private ConnectionStringSettingsCollection connectionStrings = ConfigurationManager.ConnectionStrings;
        private BaseServiceReference.ServiceConfiguration serviceConfiguration = null;
        private string HomeDirectory;

        private System.DateTime processLastRunOn;
        private bool runProcess = false;
        private bool paused = false;



        private double frequency = Properties.Settings.Default.Frequency;
        private Guid organisationToken = new Guid(Properties.Settings.Default.OrganisationToken);
        private string organisationSecretKey = Properties.Settings.Default.ServiceKey;

        private NLog.LogLevel minLogLevel = NLog.LogLevel.FromString(Properties.Settings.Default.LoggingLevel);

        private Int64 maxLogSize = Properties.Settings.Default.MaxLogSize;

        public SydaZaDataService()
        {
            InitializeComponent();

            var logTarget = (NLog.Targets.FileTarget)NLog.LogManager.Configuration.FindTargetByName("combinedFileLogger");
            logTarget.Layout = organisationToken.ToString() + " ${longdate} ${uppercase:${level}} ${message:exceptionSeparator=;:withException=true}";

            NLog.LogManager.Configuration.AddRule(minLogLevel, NLog.LogLevel.Fatal, logTarget.Name, "*");

            NLog.LogManager.ReconfigExistingLoggers();

            try

            {
                // Wrties out a log for the service to state it is starting
                logger.Trace("Session Started...");
                logger.Trace("Connecting to Service...");
                sessionToken = baseClient.SessionInitialisation(organisationToken, organisationSecretKey);

                logger.Trace("Session Initialised");
                logger.Trace("Organisation Token - " + organisationToken.ToString());
                logger.Trace("Session Token - " + sessionToken.ToString());
                if (sessionToken == System.Guid.Empty)
                {
                    logger.Error("Service exists - Organisation Token or Key Invalid - aborting");
                    return;
                }
            }

            catch (Exception ex)
            {
                logger.Error(ex, "Retrieval of Session Token failed");
            }

            try
            {
                logger.Info("Setting up Timer");
                timer = new System.Timers.Timer();
                timer.AutoReset = false;
                timer.Interval = 2;
                timer.Elapsed += new ElapsedEventHandler(this.OnTimer);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Timer initialisation failed.");
            }


        }



        protected override void OnStart(string[] args)
        {
            // The constructor creates no timer when the session is refused: the service does not start
            if (timer == null)
            {
                throw new InvalidOperationException("Organisation Token or Key Invalid - service not started");
            }
            logger.Info("Lorvotor BIT Windows Service Started");
            // Initiate First Run
            logger.Info("Initiating first Run");
            timer.Start();
        }


        protected override void OnStop()
        {
            timer.Stop();
            logger.Info("Lorvotor BIT Windows Service Stopped");
        }


        protected override void OnPause()
        {
            logger.Info("Lorvotor BIT Windows Service Paused");
            base.OnPause();
            paused = true;
            timer.Stop();
        }


        protected override void OnContinue()
        {
            logger.Info("Lorvotor BIT Windows Service Continue");
            base.OnContinue();
            paused = false;
            timer.Start();
   
        }


        public void OnTimer(object sender, System.Timers.ElapsedEventArgs args)
        {
            Process();
            // a pause that came during the cycle keeps the timer stopped
            if (!paused)
            {
                timer.Start();
            }
        }

        public void Process()
        {
            try
            {
                //Get the home directory from where the executable is running from
                var fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
                HomeDirectory = fi.DirectoryName;

                if (!Directory.Exists(HomeDirectory + "\\components\\"))
                {
                    Directory.CreateDirectory(HomeDirectory + "\\components\\");
                }

                logger.Trace("Components location - " + HomeDirectory + "\\components\\");
                logger.Trace("Home directory - " + HomeDirectory);

                try
                {
                    // Re-initialise the session
                    sessionToken = baseClient.SessionInitialisation(organisationToken, organisationSecretKey);

                    if (sessionToken == System.Guid.Empty)
                    {
                        logger.Error("Service exists - Organisation Token or Key Invalid - aborting");
                        timer.Interval = System.TimeSpan.FromMinutes(30).TotalMilliseconds;
                        return;
                    }
                }

                catch (Exception ex)
                {
                    logger.Error(ex, "Retrieval of Session Token failed");

                }
         

                if (sessionToken != System.Guid.Empty)
                {

                    // Get Current Settings from Service
                    serviceConfiguration = baseClient.GetServiceConfiguration(sessionToken);

                    if (serviceConfiguration != null)
                    {


                        //Set the variables that will drive the service process
                        if (serviceConfiguration.OnceADayStartTime != null)
                        {
                            timer.Interval = System.TimeSpan.FromMinutes(serviceConfiguration.Frequency).TotalMilliseconds;
                            logger.Info("Timer Interval set to " + serviceConfiguration.Frequency + " minutes");
                            runProcess = (System.DateTime.Now.TimeOfDay > serviceConfiguration.OnceADayStartTime) && processLastRunOn.Date != DateTime.Now.Date;
                        }
                        else
                        {
                            timer.Interval = System.TimeSpan.FromMinutes(serviceConfiguration.Frequency).TotalMilliseconds;
                            logger.Info("Timer Interval set to " + serviceConfiguration.Frequency + " minutes");
                            runProcess = true;
                        }

                        logger.Trace("Connection to Service Successful");
                        logger.Trace("Session Token - " + sessionToken.ToString());

                        if (runProcess)
                        {
                            processLastRunOn = System.DateTime.Now;

                            foreach (var srvConfig in serviceConfiguration.SourceSystemConfigurations)
                            {
                                this.CreateandExecute(srvConfig);
                                this.ProcessLogFile();
                            }

                        }
                        else
                        {
                             logger.Info("Process not set to run (once a day frequency).");
                        }

                    }

                }
                else
                {
                    logger.Trace("Connection to Service Unsuccessful");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "General Process Error");
            }
        }

        private void CreateandExecute(BaseServiceReference.SourceSystemConfiguration srvConfig)
        {
            try
            {

                logger.Info("Starting process for " + srvConfig.ComponentName);

                var fileName = srvConfig.ComponentName + ".dll";
                var fileLocation = HomeDirectory + "\\components\\" + fileName;
                logger.Trace("Assembly Full Path - " + fileLocation);

                if (!(new FileInfo(fileLocation).Exists))
                {
                    logger.Info("Component does not exist locally - downloading");
                    DownloadComponent(srvConfig.ComponentName);
                }

                // Load DLL in to an Assembly
                var asm = Assembly.Load(File.ReadAllBytes(fileLocation));

                if (srvConfig.Upgrade && System.Version.Parse(srvConfig.LatestVersion).CompareTo(asm.GetName().Version) > 0)
                {
                    logger.Info("Component is not the latest version - downloading");
                    asm = null;
                    DownloadComponent(srvConfig.ComponentName);
                    logger.Trace("Updating the latest version in the database.");

                    //Load the latest DLL in to an Assembly
                    asm = Assembly.Load(File.ReadAllBytes(fileLocation));
                }

                //Update the version of the source system stored on the source system
                baseClient.UpdateSourceSystemCurrentVersion(sessionToken, srvConfig.SourceSystemID, asm.GetName().Version.ToString());

                if (srvConfig.Execute)
                {
                    logger.Info("Executing component...");

                    Type type = asm.GetType(srvConfig.ComponentName + ".DataService");


                    if (type != null)
                    {
                        object[] param = { this.organisationToken, srvConfig.SourceSystemID, logger, HomeDirectory, ConfigurationManager.AppSettings, ConfigurationManager.ConnectionStrings };

                        object instance = Activator.CreateInstance(type, param);

                        MethodInfo methodInfo = type.GetMethod("InitiateProcess");
                        if (methodInfo != null)
                        {
                            logger.Trace("Invoking InitiateProcess Method...");
                            object[] parameters = { sessionToken };
                            methodInfo.Invoke(instance, parameters);
                        }

                    }
                    logger.Info("Component Execution Completed.");
                }
                asm = null;

            }

            catch (Exception ex)
            {

                logger.Error(ex, "General Process Error");

            }
        }

        private void DownloadComponent(string componentName)
        {
            var fileName = componentName + ".dll";
            var fileLocation = HomeDirectory + "\\components\\" + fileName;

            try
            {
                logger.Info("Starting download of " + componentName);

                if (File.Exists(fileLocation))
                {
                    logger.Trace("Rename existing file");
                    File.Move(fileLocation, HomeDirectory + "\\components\\" + componentName + ".old");
                }

                TransferServiceReference.TransferClient transferClient = new TransferServiceReference.TransferClient();

                TransferServiceReference.DownloadRequest request = new TransferServiceReference.DownloadRequest(componentName, sessionToken.ToString());

                Stream fileData = ((TransferServiceReference.ITransfer)transferClient).DownloadFile(request).FileByteStream;

                MemoryStream memStream = new MemoryStream();
                byte[] buffer = new byte[65000];
                int bytesRead = 0;

                while ((bytesRead = fileData.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memStream.Write(buffer, 0, bytesRead);
                }

                using (FileStream streamToWrite = new FileStream(fileLocation, FileMode.Create, FileAccess.Write))
                {
                    memStream.Seek(0, SeekOrigin.Begin);
                    memStream.CopyTo(streamToWrite);
                }

                logger.Info("Completed download of " + componentName);
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error Downloading Component");

                if (File.Exists(HomeDirectory + "\\components\\" + componentName + ".old"))
                {
                    logger.Trace("Replacing component with old file.");
                    File.Move(HomeDirectory + "\\components\\" + componentName + ".old", fileLocation);

                }
            }

            finally
            {
                if (File.Exists(HomeDirectory + "\\components\\" + componentName + ".old"))
                {
                    File.Delete(HomeDirectory + "\\components\\" + componentName + ".old");
                }
            }
        }

        private bool ProcessLogFile()
        {
            bool returnValue = false;

            try
            {
                var logTarget = (NLog.Targets.FileTarget)NLog.LogManager.Configuration.FindTargetByName("combinedFileLogger");
                string logfileLocation = logTarget.FileName.Render(new NLog.LogEventInfo { Level = NLog.LogLevel.Trace });

                FileInfo logfile = new FileInfo(logfileLocation);
                if (logfile.Exists && logfile.Length >= maxLogSize)
                {
                    if (this.UploadLogFile(logfileLocation))
                    {
                        logfile.Delete();
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Process Log File Error");
            }

            return returnValue;
        }

        private bool UploadLogFile(string logfileLocation)
        {
            bool returnValue = false;

            try
            {
                logger.Trace("Upload Log File");

                FileInfo logFile = new FileInfo(logfileLocation);
                FileStream streamToUpload = new FileStream(logfileLocation, FileMode.Open, FileAccess.Read);


                TransferServiceReference.RemoteFileInfo remoteFile = new TransferServiceReference.RemoteFileInfo
                {
                    FileName = "LogFile " + this.organisationToken + " " + System.DateTime.Now.ToString("dd-MMM-yyyy-hh-mm-ss") + ".txt",
                    Length = logFile.Length,
                    SessionToken = this.sessionToken.ToString(),
                    FileType = TransferServiceReference.FileType.Log,
                    FileByteStream = streamToUpload
                };

                TransferServiceReference.ITransfer transferClient = new TransferServiceReference.TransferClient();
                try
                {
                    if (transferClient.IsAlive())
                    {
                        transferClient.UploadFile(remoteFile);
                        returnValue = true;
                    }
                    streamToUpload.Close();

                }
                catch (Exception ex1)
                {
                    // the open stream would keep the log from being written
                    streamToUpload.Close();
                    logger.Info("TransferClient Service not available");
                    throw ex1;
                }


            }
            catch (Exception ex)
            {
                logger.Error(ex, "Upload Log File Error");
            }


            return returnValue;
        }

    }

}
