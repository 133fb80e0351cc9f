namespace ConsoleApp_WCF.ISkyTiger_MACListImporter {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Diagnostics;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SkyTiger_MACListImporterServiceClient : System.ServiceModel.ClientBase<ISkyTiger_MACListImporterService>, ISkyTiger_MACListImporterService {
        
        public SkyTiger_MACListImporterServiceClient() {
        }
        
        public SkyTiger_MACListImporterServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SkyTiger_MACListImporterServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SkyTiger_MACListImporterServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SkyTiger_MACListImporterServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public double test(double x, double y) {
            return base.Channel.test(x, y);
        }
    }
}
