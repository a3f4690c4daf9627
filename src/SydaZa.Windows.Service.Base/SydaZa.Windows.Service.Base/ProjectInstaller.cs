using System.Collections.Generic;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.IO;
using System.Security;
using System.Text;


namespace SydaZa.Windows.Service.Base
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        private IContainer components;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            this.InitializeComponent();
        }

        private void serviceInstaller1_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            FileInfo fi = new FileInfo(Context.Parameters["assemblypath"]);
            string dir = fi.DirectoryName;

            // Write Diagnostic log to home directory
            StreamWriter log = new StreamWriter(dir + "\\PostInstalllog.txt");
            log.WriteLine("Installation completed : " + System.DateTime.Now.ToString());

                    
            log.WriteLine("Confguration File Updates Started");
            string configFileLocation = Context.Parameters["assemblypath"] + ".config";
            log.WriteLine("Confguration File Name : " + configFileLocation);

            string configFile = System.IO.File.ReadAllText(configFileLocation);
            log.WriteLine("Confguration File read : " + configFile.Length.ToString());


            configFile = configFile.Replace("{OrganisationToken}", SecurityElement.Escape(Context.Parameters["token"]));
            configFile = configFile.Replace("{SecurityKey}", SecurityElement.Escape(Context.Parameters["securitykey"]));

            log.WriteLine("Organisation Settings Updated");

            string connString = "Data Source={Server};Initial Catalog={Database};User ID={Username};Password={Password};Connect Timeout=360";
            string trustedConnString = "Data Source={Server};Initial Catalog={Database};Integrated Security=true;Connect Timeout=360";

            if (Context.Parameters["username"] != string.Empty)
            {
                connString = connString.Replace("{Server}", ConnectionStringValue(Context.Parameters["server"]));
                connString = connString.Replace("{Database}", ConnectionStringValue(Context.Parameters["database"]));
                connString = connString.Replace("{Username}", ConnectionStringValue(Context.Parameters["username"]));
                connString = connString.Replace("{Password}", ConnectionStringValue(Context.Parameters["password"]));

                configFile = configFile.Replace("{ConnectionString}", SecurityElement.Escape(connString));

                log.WriteLine("Connection String with Username and Password Updated");

            }
            else
            {
                trustedConnString = trustedConnString.Replace("{Server}", ConnectionStringValue(Context.Parameters["server"]));
                trustedConnString = trustedConnString.Replace("{Database}", ConnectionStringValue(Context.Parameters["database"]));

                configFile = configFile.Replace("{ConnectionString}", SecurityElement.Escape(trustedConnString));

                log.WriteLine("Conection String with Integrated Security Updated");
            }

            log.WriteLine("Supplied Data Folder *" + Context.Parameters["datafolder"] + "*");
            string dataLocation = Context.Parameters["datafolder"] == @"\\" ? dir : Context.Parameters["datafolder"];
            log.WriteLine(dataLocation );
            configFile = configFile.Replace("{DataFolder}", SecurityElement.Escape(dataLocation));

            log.WriteLine("Data Folder Settings Updated");

            System.IO.File.WriteAllText(configFileLocation, configFile);

            log.WriteLine("Confguration File Updates Completed");

            log.Close();


            return;

        }

        // A value as a connection string holds it: quoted, as DbConnectionStringBuilder quotes it, where it needs quotes
        private static string ConnectionStringValue(string value)
        {
            StringBuilder keyValue = new StringBuilder();
            System.Data.Common.DbConnectionStringBuilder.AppendKeyValuePair(keyValue, "v", value);
            return keyValue.ToString().Substring(2);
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
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalService;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.DisplayName = "SydaZa Windows Data Service";
            this.serviceInstaller1.ServiceName = "SydaZa Windows Data Service";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.serviceInstaller1.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.serviceInstaller1_AfterInstall);
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

        }

        #endregion
    }
}
