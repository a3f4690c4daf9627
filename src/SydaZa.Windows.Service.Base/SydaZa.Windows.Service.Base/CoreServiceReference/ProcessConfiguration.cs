namespace SydaZa.Windows.Service.Base.CoreServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessConfiguration", Namespace="http://schemas.datacontract.org/2004/07/SydaZa.Service")]
    [System.SerializableAttribute()]
    public partial class ProcessConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompressFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FilesPerProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RowsPerFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SendFilesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SendLogsField;
        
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
        public bool CompressFile {
            get {
                return this.CompressFileField;
            }
            set {
                if ((this.CompressFileField.Equals(value) != true)) {
                    this.CompressFileField = value;
                    this.RaisePropertyChanged("CompressFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FilesPerProcess {
            get {
                return this.FilesPerProcessField;
            }
            set {
                if ((this.FilesPerProcessField.Equals(value) != true)) {
                    this.FilesPerProcessField = value;
                    this.RaisePropertyChanged("FilesPerProcess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RowsPerFile {
            get {
                return this.RowsPerFileField;
            }
            set {
                if ((this.RowsPerFileField.Equals(value) != true)) {
                    this.RowsPerFileField = value;
                    this.RaisePropertyChanged("RowsPerFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendFiles {
            get {
                return this.SendFilesField;
            }
            set {
                if ((this.SendFilesField.Equals(value) != true)) {
                    this.SendFilesField = value;
                    this.RaisePropertyChanged("SendFiles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendLogs {
            get {
                return this.SendLogsField;
            }
            set {
                if ((this.SendLogsField.Equals(value) != true)) {
                    this.SendLogsField = value;
                    this.RaisePropertyChanged("SendLogs");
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
}
