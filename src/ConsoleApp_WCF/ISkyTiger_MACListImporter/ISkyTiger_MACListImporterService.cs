namespace ConsoleApp_WCF.ISkyTiger_MACListImporter {
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://skytiger.dalbero.com/ISkyTiger_MACListImporter", ConfigurationName="ISkyTiger_MACListImporter.ISkyTiger_MACListImporterService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISkyTiger_MACListImporterService {
        [vs.com.galretro.dds.util.wcf.util.SOAPHeaderClientAttribute(Key="DCISoapHeader", Value="456", Namespace="http://skytiger.dalbero.com/ISkyTiger_MACListImporter")]
        [System.ServiceModel.OperationContractAttribute(Action="http://skytiger.dalbero.com/ISkyTiger_MACListImporter/ISkyTiger_MACListImporterService/" +
            "test", ReplyAction="http://skytiger.dalbero.com/ISkyTiger_MACListImporter/ISkyTiger_MACListImporterService/" +
            "testResponse")]
        double test(double x, double y);
    }
}
