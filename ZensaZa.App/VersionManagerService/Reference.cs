namespace ZensaZa.App.VersionManagerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    internal partial class VersionManagerClient : System.ServiceModel.ClientBase<ZensaZa.App.VersionManagerService.IVersionManager>, ZensaZa.App.VersionManagerService.IVersionManager {
        
        public VersionManagerClient() {
        }
        
        public VersionManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VersionManagerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VersionManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int[] CurrentProductionVersion() {
            return Helper.WithoutSyncContext(() => Channel.CurrentProductionVersion());
        }
        
        public ZensaZa.App.VersionManagerService.UpdateMode GetProductionUpdateStatus(string version) {
            return Helper.WithoutSyncContext(() => Channel.GetProductionUpdateStatus(version));
        }
        
        public bool IsCurrentVersionFree(string RegistrationCode) {
            return Helper.WithoutSyncContext(() => Channel.IsCurrentVersionFree(RegistrationCode));
        }
    }
}
