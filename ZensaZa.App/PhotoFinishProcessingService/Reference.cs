namespace ZensaZa.App.PhotoFinishProcessingService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PhotoInfo", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class PhotoInfo : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Price { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    internal partial class PhotoFinishProcessingClient : System.ServiceModel.ClientBase<ZensaZa.App.PhotoFinishProcessingService.IPhotoFinishProcessing>, ZensaZa.App.PhotoFinishProcessingService.IPhotoFinishProcessing {
        
        public PhotoFinishProcessingClient() {
        }
        
        public PhotoFinishProcessingClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ZensaZa.App.PhotoFinishProcessingService.PhotoInfo[] GetPhotosInfo(int vendorId, int affiliateID) {
            return Helper.WithoutSyncContext(() => Channel.GetPhotosInfo(vendorId, affiliateID));
        }
        
        public ZensaZa.App.PhotoFinishProcessingService.FinishType[] GetFinishTypes(int vendorId, int affiliateID) {
            return Helper.WithoutSyncContext(() => Channel.GetFinishTypes(vendorId, affiliateID));
        }
        
        public string GetUploadSessionCode(string emailAddress, int expectedPhotoCount, int photoWidth, int photoHeight) {
            return Helper.WithoutSyncContext(() => Channel.GetUploadSessionCode(emailAddress, expectedPhotoCount, photoWidth, photoHeight));
        }
        
        public bool UploadImage(string sessionCode, int xPosition, int yPosition, byte[] image) {
            return Helper.WithoutSyncContext(() => Channel.UploadImage(sessionCode, xPosition, yPosition, image));
        }
        
        public bool FinishUpload(string sessionCode) {
            return Helper.WithoutSyncContext(() => Channel.FinishUpload(sessionCode));
        }
    }
}
