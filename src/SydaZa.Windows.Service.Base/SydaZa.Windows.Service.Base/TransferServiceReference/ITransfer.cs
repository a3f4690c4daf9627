namespace SydaZa.Windows.Service.Base.TransferServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SydaZa.Service")]
    public enum FileType {
        
        Log = 0,
        
        Data = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TransferServiceReference.ITransfer")]
    public interface ITransfer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/UploadFile", ReplyAction="http://tempuri.org/ITransfer/UploadFileResponse")]
        UploadFileResponse UploadFile(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/UploadFile", ReplyAction="http://tempuri.org/ITransfer/UploadFileResponse")]
        System.Threading.Tasks.Task<UploadFileResponse> UploadFileAsync(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/DownloadFile", ReplyAction="http://tempuri.org/ITransfer/DownloadFileResponse")]
        RemoteFileInfo DownloadFile(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/DownloadFile", ReplyAction="http://tempuri.org/ITransfer/DownloadFileResponse")]
        System.Threading.Tasks.Task<RemoteFileInfo> DownloadFileAsync(DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/IsAlive", ReplyAction="http://tempuri.org/ITransfer/IsAliveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/IsAlive", ReplyAction="http://tempuri.org/ITransfer/IsAliveResponse")]
        System.Threading.Tasks.Task<bool> IsAliveAsync();
    }
}
