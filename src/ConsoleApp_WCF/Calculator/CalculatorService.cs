namespace ConsoleApp_WCF.Calculator {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://demo.renbelix.biz/", ConfigurationName="Calculator.CalculatorService")]
    public interface CalculatorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.renbelix.biz/CalculatorService/Add", ReplyAction="http://demo.renbelix.biz/CalculatorService/AddResponse")]
        double Add(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.renbelix.biz/CalculatorService/Subtract", ReplyAction="http://demo.renbelix.biz/CalculatorService/SubtractResponse")]
        double Subtract(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.renbelix.biz/CalculatorService/Multiply", ReplyAction="http://demo.renbelix.biz/CalculatorService/MultiplyResponse")]
        double Multiply(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://demo.renbelix.biz/CalculatorService/Divide", ReplyAction="http://demo.renbelix.biz/CalculatorService/DivideResponse")]
        double Divide(double x, double y);
    }
}
