namespace ZensaZa.App.VersionManagerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateMode", Namespace="http://www.tileservice.example/")]
    public enum UpdateMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        none = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        update = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        major_update = 2,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VersionManagerService.IVersionManager")]
    public interface IVersionManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tileservice.example/IVersionManager/CurrentProductionVersion", ReplyAction="http://www.tileservice.example/IVersionManager/CurrentProductionVersionRespon" +
            "se")]
        int[] CurrentProductionVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tileservice.example/IVersionManager/GetProductionUpdateStatus", ReplyAction="http://www.tileservice.example/IVersionManager/GetProductionUpdateStatusRespon" +
            "se")]
        ZensaZa.App.VersionManagerService.UpdateMode GetProductionUpdateStatus(string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tileservice.example/IVersionManager/IsCurrentVersionFree", ReplyAction="http://www.tileservice.example/IVersionManager/IsCurrentVersionFreeResponse")]
        bool IsCurrentVersionFree(string RegistrationCode);
    }
    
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
            return base.Channel.CurrentProductionVersion();
        }
        
        public ZensaZa.App.VersionManagerService.UpdateMode GetProductionUpdateStatus(string version) {
            return base.Channel.GetProductionUpdateStatus(version);
        }
        
        public bool IsCurrentVersionFree(string RegistrationCode) {
            return base.Channel.IsCurrentVersionFree(RegistrationCode);
        }
    }
}
