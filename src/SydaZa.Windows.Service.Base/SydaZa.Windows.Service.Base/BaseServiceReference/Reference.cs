namespace SydaZa.Windows.Service.Base.BaseServiceReference {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SydaZa.Service")]
    public class ServiceConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FrequencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> OnceADayStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SourceSystemConfiguration[] SourceSystemConfigurationsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Frequency {
            get {
                return this.FrequencyField;
            }
            set {
                if ((this.FrequencyField.Equals(value) != true)) {
                    this.FrequencyField = value;
                    this.RaisePropertyChanged("Frequency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogLevel {
            get {
                return this.LogLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.LogLevelField, value) != true)) {
                    this.LogLevelField = value;
                    this.RaisePropertyChanged("LogLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OnceADayStartTime {
            get {
                return this.OnceADayStartTimeField;
            }
            set {
                if ((this.OnceADayStartTimeField.Equals(value) != true)) {
                    this.OnceADayStartTimeField = value;
                    this.RaisePropertyChanged("OnceADayStartTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SourceSystemConfiguration[] SourceSystemConfigurations {
            get {
                return this.SourceSystemConfigurationsField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceSystemConfigurationsField, value) != true)) {
                    this.SourceSystemConfigurationsField = value;
                    this.RaisePropertyChanged("SourceSystemConfigurations");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SourceSystemConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SydaZa.Service")]
    public class SourceSystemConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComponentNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConnectionStringSettingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExecuteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatestVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SourceSystemIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpgradeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComponentName {
            get {
                return this.ComponentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ComponentNameField, value) != true)) {
                    this.ComponentNameField = value;
                    this.RaisePropertyChanged("ComponentName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionStringSettingName {
            get {
                return this.ConnectionStringSettingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ConnectionStringSettingNameField, value) != true)) {
                    this.ConnectionStringSettingNameField = value;
                    this.RaisePropertyChanged("ConnectionStringSettingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Execute {
            get {
                return this.ExecuteField;
            }
            set {
                if ((this.ExecuteField.Equals(value) != true)) {
                    this.ExecuteField = value;
                    this.RaisePropertyChanged("Execute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LatestVersion {
            get {
                return this.LatestVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.LatestVersionField, value) != true)) {
                    this.LatestVersionField = value;
                    this.RaisePropertyChanged("LatestVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SourceSystemID {
            get {
                return this.SourceSystemIDField;
            }
            set {
                if ((this.SourceSystemIDField.Equals(value) != true)) {
                    this.SourceSystemIDField = value;
                    this.RaisePropertyChanged("SourceSystemID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Upgrade {
            get {
                return this.UpgradeField;
            }
            set {
                if ((this.UpgradeField.Equals(value) != true)) {
                    this.UpgradeField = value;
                    this.RaisePropertyChanged("Upgrade");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BaseServiceReference.IBase")]
    public interface IBase {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/IsAlive", ReplyAction="http://tempuri.org/IBase/IsAliveResponse")]
        bool IsAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/IsAlive", ReplyAction="http://tempuri.org/IBase/IsAliveResponse")]
        System.Threading.Tasks.Task<bool> IsAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/SessionInitialisation", ReplyAction="http://tempuri.org/IBase/SessionInitialisationResponse")]
        System.Guid SessionInitialisation(System.Guid OrganisationToken, string OrganisationSecretKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/SessionInitialisation", ReplyAction="http://tempuri.org/IBase/SessionInitialisationResponse")]
        System.Threading.Tasks.Task<System.Guid> SessionInitialisationAsync(System.Guid OrganisationToken, string OrganisationSecretKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/ExtendSession", ReplyAction="http://tempuri.org/IBase/ExtendSessionResponse")]
        bool ExtendSession(System.Guid OrganisationToken, System.Guid sessionToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/ExtendSession", ReplyAction="http://tempuri.org/IBase/ExtendSessionResponse")]
        System.Threading.Tasks.Task<bool> ExtendSessionAsync(System.Guid OrganisationToken, System.Guid sessionToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/GetServiceConfiguration", ReplyAction="http://tempuri.org/IBase/GetServiceConfigurationResponse")]
        ServiceConfiguration GetServiceConfiguration(System.Guid sessionToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/GetServiceConfiguration", ReplyAction="http://tempuri.org/IBase/GetServiceConfigurationResponse")]
        System.Threading.Tasks.Task<ServiceConfiguration> GetServiceConfigurationAsync(System.Guid sessionToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/UpdateSourceSystemCurrentVersion", ReplyAction="http://tempuri.org/IBase/UpdateSourceSystemCurrentVersionResponse")]
        bool UpdateSourceSystemCurrentVersion(System.Guid sessionToken, long SourceSystemID, string CurrentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBase/UpdateSourceSystemCurrentVersion", ReplyAction="http://tempuri.org/IBase/UpdateSourceSystemCurrentVersionResponse")]
        System.Threading.Tasks.Task<bool> UpdateSourceSystemCurrentVersionAsync(System.Guid sessionToken, long SourceSystemID, string CurrentVersion);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BaseClient : System.ServiceModel.ClientBase<IBase>, IBase {
        
        public BaseClient() {
        }
        
        public BaseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BaseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BaseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool IsAlive() {
            return base.Channel.IsAlive();
        }
        
        public System.Threading.Tasks.Task<bool> IsAliveAsync() {
            return base.Channel.IsAliveAsync();
        }
        
        public System.Guid SessionInitialisation(System.Guid OrganisationToken, string OrganisationSecretKey) {
            return base.Channel.SessionInitialisation(OrganisationToken, OrganisationSecretKey);
        }
        
        public System.Threading.Tasks.Task<System.Guid> SessionInitialisationAsync(System.Guid OrganisationToken, string OrganisationSecretKey) {
            return base.Channel.SessionInitialisationAsync(OrganisationToken, OrganisationSecretKey);
        }
        
        public bool ExtendSession(System.Guid OrganisationToken, System.Guid sessionToken) {
            return base.Channel.ExtendSession(OrganisationToken, sessionToken);
        }
        
        public System.Threading.Tasks.Task<bool> ExtendSessionAsync(System.Guid OrganisationToken, System.Guid sessionToken) {
            return base.Channel.ExtendSessionAsync(OrganisationToken, sessionToken);
        }
        
        public ServiceConfiguration GetServiceConfiguration(System.Guid sessionToken) {
            return base.Channel.GetServiceConfiguration(sessionToken);
        }
        
        public System.Threading.Tasks.Task<ServiceConfiguration> GetServiceConfigurationAsync(System.Guid sessionToken) {
            return base.Channel.GetServiceConfigurationAsync(sessionToken);
        }
        
        public bool UpdateSourceSystemCurrentVersion(System.Guid sessionToken, long SourceSystemID, string CurrentVersion) {
            return base.Channel.UpdateSourceSystemCurrentVersion(sessionToken, SourceSystemID, CurrentVersion);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateSourceSystemCurrentVersionAsync(System.Guid sessionToken, long SourceSystemID, string CurrentVersion) {
            return base.Channel.UpdateSourceSystemCurrentVersionAsync(sessionToken, SourceSystemID, CurrentVersion);
        }
    }
}
