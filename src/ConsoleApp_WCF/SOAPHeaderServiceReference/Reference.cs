namespace ConsoleApp_WCF.SOAPHeaderServiceReference {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://galretro.com/demo/CalculatorService", ConfigurationName="SOAPHeaderServiceReference.CalculatorService")]
    public interface CalculatorService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_Int")]
        void Async_Add_Int(int x, int y);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_Int")]
        System.Threading.Tasks.Task Async_Add_IntAsync(int x, int y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_Double", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_DoubleResponse")]
        double Async_Add_Double(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_Double", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/Async_Add_DoubleResponse")]
        System.Threading.Tasks.Task<double> Async_Add_DoubleAsync(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Add", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/AddResponse")]
        [vs.com.galretro.dds.util.wcf.util.SOAPHeaderClientAttribute(Key="DCISoapHeaderNode", Value="RRR", Namespace="http://galretro.com/demo/CalculatorService")]
        double Add(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Add", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/AddResponse")]
        System.Threading.Tasks.Task<double> AddAsync(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Subtract", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/SubtractResponse")]
        double Subtract(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Subtract", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/SubtractResponse")]
        System.Threading.Tasks.Task<double> SubtractAsync(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Multiply", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/MultiplyResponse")]
        double Multiply(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Multiply", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/MultiplyResponse")]
        System.Threading.Tasks.Task<double> MultiplyAsync(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Divide", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/DivideResponse")]
        double Divide(double x, double y);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://galretro.com/demo/CalculatorService/CalculatorService/Divide", ReplyAction="http://galretro.com/demo/CalculatorService/CalculatorService/DivideResponse")]
        System.Threading.Tasks.Task<double> DivideAsync(double x, double y);
    }
}
