namespace SydaZa.Windows.Service.Base.CoreServiceReference {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstanceConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SydaZa.Service")]
    public class InstanceConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateFromLowWaterMarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullTableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> HighWaterMarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastProcessedOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastUpdatedDateFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryKeyFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WhereClauseField;
        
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
        public string DateFieldName {
            get {
                return this.DateFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DateFieldNameField, value) != true)) {
                    this.DateFieldNameField = value;
                    this.RaisePropertyChanged("DateFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFrom {
            get {
                return this.DateFromField;
            }
            set {
                if ((this.DateFromField.Equals(value) != true)) {
                    this.DateFromField = value;
                    this.RaisePropertyChanged("DateFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateFromLowWaterMark {
            get {
                return this.DateFromLowWaterMarkField;
            }
            set {
                if ((this.DateFromLowWaterMarkField.Equals(value) != true)) {
                    this.DateFromLowWaterMarkField = value;
                    this.RaisePropertyChanged("DateFromLowWaterMark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.EntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityNameField, value) != true)) {
                    this.EntityNameField = value;
                    this.RaisePropertyChanged("EntityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullTableName {
            get {
                return this.FullTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FullTableNameField, value) != true)) {
                    this.FullTableNameField = value;
                    this.RaisePropertyChanged("FullTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> HighWaterMark {
            get {
                return this.HighWaterMarkField;
            }
            set {
                if ((this.HighWaterMarkField.Equals(value) != true)) {
                    this.HighWaterMarkField = value;
                    this.RaisePropertyChanged("HighWaterMark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastProcessedOn {
            get {
                return this.LastProcessedOnField;
            }
            set {
                if ((this.LastProcessedOnField.Equals(value) != true)) {
                    this.LastProcessedOnField = value;
                    this.RaisePropertyChanged("LastProcessedOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdatedDateFieldName {
            get {
                return this.LastUpdatedDateFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastUpdatedDateFieldNameField, value) != true)) {
                    this.LastUpdatedDateFieldNameField = value;
                    this.RaisePropertyChanged("LastUpdatedDateFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryKeyFieldName {
            get {
                return this.PrimaryKeyFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryKeyFieldNameField, value) != true)) {
                    this.PrimaryKeyFieldNameField = value;
                    this.RaisePropertyChanged("PrimaryKeyFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessType {
            get {
                return this.ProcessTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessTypeField, value) != true)) {
                    this.ProcessTypeField = value;
                    this.RaisePropertyChanged("ProcessType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Reset {
            get {
                return this.ResetField;
            }
            set {
                if ((this.ResetField.Equals(value) != true)) {
                    this.ResetField = value;
                    this.RaisePropertyChanged("Reset");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Section {
            get {
                return this.SectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionField, value) != true)) {
                    this.SectionField = value;
                    this.RaisePropertyChanged("Section");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WhereClause {
            get {
                return this.WhereClauseField;
            }
            set {
                if ((object.ReferenceEquals(this.WhereClauseField, value) != true)) {
                    this.WhereClauseField = value;
                    this.RaisePropertyChanged("WhereClause");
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
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CoreServiceReference.ICore")]
    public interface ICore {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/IsAlive", ReplyAction="http://tempuri.org/ICore/IsAliveResponse")]
        bool IsAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/IsAlive", ReplyAction="http://tempuri.org/ICore/IsAliveResponse")]
        System.Threading.Tasks.Task<bool> IsAliveAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/GetProcessConfiguration", ReplyAction="http://tempuri.org/ICore/GetProcessConfigurationResponse")]
        ProcessConfiguration GetProcessConfiguration(System.Guid sessionToken, long sourceSystemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/GetProcessConfiguration", ReplyAction="http://tempuri.org/ICore/GetProcessConfigurationResponse")]
        System.Threading.Tasks.Task<ProcessConfiguration> GetProcessConfigurationAsync(System.Guid sessionToken, long sourceSystemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/GetInstanceConfiguration", ReplyAction="http://tempuri.org/ICore/GetInstanceConfigurationResponse")]
        InstanceConfiguration[] GetInstanceConfiguration(System.Guid sessionToken, long sourceSystemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/GetInstanceConfiguration", ReplyAction="http://tempuri.org/ICore/GetInstanceConfigurationResponse")]
        System.Threading.Tasks.Task<InstanceConfiguration[]> GetInstanceConfigurationAsync(System.Guid sessionToken, long sourceSystemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/UpdateInstanceConfiguration", ReplyAction="http://tempuri.org/ICore/UpdateInstanceConfigurationResponse")]
        bool UpdateInstanceConfiguration(System.Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICore/UpdateInstanceConfiguration", ReplyAction="http://tempuri.org/ICore/UpdateInstanceConfigurationResponse")]
        System.Threading.Tasks.Task<bool> UpdateInstanceConfigurationAsync(System.Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CoreClient : System.ServiceModel.ClientBase<ICore>, ICore {
        
        public CoreClient() {
        }
        
        public CoreClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CoreClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CoreClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CoreClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool IsAlive() {
            return base.Channel.IsAlive();
        }
        
        public System.Threading.Tasks.Task<bool> IsAliveAsync() {
            return base.Channel.IsAliveAsync();
        }
        
        public ProcessConfiguration GetProcessConfiguration(System.Guid sessionToken, long sourceSystemID) {
            return base.Channel.GetProcessConfiguration(sessionToken, sourceSystemID);
        }
        
        public System.Threading.Tasks.Task<ProcessConfiguration> GetProcessConfigurationAsync(System.Guid sessionToken, long sourceSystemID) {
            return base.Channel.GetProcessConfigurationAsync(sessionToken, sourceSystemID);
        }
        
        public InstanceConfiguration[] GetInstanceConfiguration(System.Guid sessionToken, long sourceSystemID) {
            return base.Channel.GetInstanceConfiguration(sessionToken, sourceSystemID);
        }
        
        public System.Threading.Tasks.Task<InstanceConfiguration[]> GetInstanceConfigurationAsync(System.Guid sessionToken, long sourceSystemID) {
            return base.Channel.GetInstanceConfigurationAsync(sessionToken, sourceSystemID);
        }
        
        public bool UpdateInstanceConfiguration(System.Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration) {
            return base.Channel.UpdateInstanceConfiguration(sessionToken, sourceSystemID, instanceConfiguration);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateInstanceConfigurationAsync(System.Guid sessionToken, long sourceSystemID, InstanceConfiguration[] instanceConfiguration) {
            return base.Channel.UpdateInstanceConfigurationAsync(sessionToken, sourceSystemID, instanceConfiguration);
        }
    }
}
