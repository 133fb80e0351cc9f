namespace ConsoleApp_WCF.CalculatorByWSE3 {
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://demo.galretro.com/wse/demo/callculator", ConfigurationName="CalculatorByWSE3.CalculatorService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface CalculatorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.galretro.com/wse/demo/callculator/Add", ReplyAction="*")]
        double Add(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.galretro.com/wse/demo/callculator/Subtract", ReplyAction="*")]
        double Subtract(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.galretro.com/wse/demo/callculator/Multiply", ReplyAction="*")]
        double Multiply(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.galretro.com/wse/demo/callculator/Divide", ReplyAction="*")]
        double Divide(double x, double y);
    }
}
