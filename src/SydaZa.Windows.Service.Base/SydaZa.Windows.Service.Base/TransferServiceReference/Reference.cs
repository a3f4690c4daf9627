namespace SydaZa.Windows.Service.Base.TransferServiceReference {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoteFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoteFileInfo {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FileName;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public SydaZa.Windows.Service.Base.TransferServiceReference.FileType FileType;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long Length;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string SessionToken;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public RemoteFileInfo() {
        }
        
        public RemoteFileInfo(string FileName, SydaZa.Windows.Service.Base.TransferServiceReference.FileType FileType, long Length, string SessionToken, System.IO.Stream FileByteStream) {
            this.FileName = FileName;
            this.FileType = FileType;
            this.Length = Length;
            this.SessionToken = SessionToken;
            this.FileByteStream = FileByteStream;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UploadFileResponse {
        
        public UploadFileResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DownloadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ComponentName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string SessionToken;
        
        public DownloadRequest() {
        }
        
        public DownloadRequest(string ComponentName, string SessionToken) {
            this.ComponentName = ComponentName;
            this.SessionToken = SessionToken;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TransferClient : System.ServiceModel.ClientBase<SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer>, SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer {
        
        public TransferClient() {
        }
        
        public TransferClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransferClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransferClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransferClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaZa.Windows.Service.Base.TransferServiceReference.UploadFileResponse SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer.UploadFile(SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(string FileName, SydaZa.Windows.Service.Base.TransferServiceReference.FileType FileType, long Length, string SessionToken, System.IO.Stream FileByteStream) {
            SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo inValue = new SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo();
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.Length = Length;
            inValue.SessionToken = SessionToken;
            inValue.FileByteStream = FileByteStream;
            SydaZa.Windows.Service.Base.TransferServiceReference.UploadFileResponse retVal = ((SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer)(this)).UploadFile(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaZa.Windows.Service.Base.TransferServiceReference.UploadFileResponse> SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer.UploadFileAsync(SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo request) {
            return base.Channel.UploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaZa.Windows.Service.Base.TransferServiceReference.UploadFileResponse> UploadFileAsync(string FileName, SydaZa.Windows.Service.Base.TransferServiceReference.FileType FileType, long Length, string SessionToken, System.IO.Stream FileByteStream) {
            SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo inValue = new SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo();
            inValue.FileName = FileName;
            inValue.FileType = FileType;
            inValue.Length = Length;
            inValue.SessionToken = SessionToken;
            inValue.FileByteStream = FileByteStream;
            return ((SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer)(this)).UploadFileAsync(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer.DownloadFile(SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public string DownloadFile(string ComponentName, ref string SessionToken, out SydaZa.Windows.Service.Base.TransferServiceReference.FileType FileType, out long Length, out System.IO.Stream FileByteStream) {
            SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest inValue = new SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest();
            inValue.ComponentName = ComponentName;
            inValue.SessionToken = SessionToken;
            SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo retVal = ((SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer)(this)).DownloadFile(inValue);
            FileType = retVal.FileType;
            Length = retVal.Length;
            SessionToken = retVal.SessionToken;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileName;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo> SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer.DownloadFileAsync(SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest request) {
            return base.Channel.DownloadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<SydaZa.Windows.Service.Base.TransferServiceReference.RemoteFileInfo> DownloadFileAsync(string ComponentName, string SessionToken) {
            SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest inValue = new SydaZa.Windows.Service.Base.TransferServiceReference.DownloadRequest();
            inValue.ComponentName = ComponentName;
            inValue.SessionToken = SessionToken;
            return ((SydaZa.Windows.Service.Base.TransferServiceReference.ITransfer)(this)).DownloadFileAsync(inValue);
        }
        
        public bool IsAlive() {
            return base.Channel.IsAlive();
        }
        
        public System.Threading.Tasks.Task<bool> IsAliveAsync() {
            return base.Channel.IsAliveAsync();
        }
    }
}
