// Stand-in for the maker's WCF utility library (vs.com.galretro.dds.util.wcf):
// its contracts, data contracts, events and helpers, only what ConsoleApp_WCF calls.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using DDSCore;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.galretro.dds.util.wcf.formatter;
using vs.com.galretro.dds.util.wcf.message;
using vs.com.galretro.dds.util.wcf.model;

namespace vs.com.galretro.dds.util.wcf
{
    public interface ICalculatorCB
    {
        [OperationContract(IsOneWay = true)]
        void DisplayResult1(double x, double y, double result);
    }
}

namespace vs.com.galretro.dds.util.wcf.itf
{
    [ServiceContract]
    public interface IOrderProcessor
    {
        [OperationContract(IsOneWay = true)]
        void Submit(Order order);
    }

    [ServiceContract]
    public interface IOrderResponse
    {
        [OperationContract(IsOneWay = true)]
        void SubmitOrderResponse(Guid orderNo, FaultException fe);
    }

    [ServiceContract(Name = "CalculatorService", Namespace = "http://galretro.com/demo/CalculatorService")]
    public interface ICalculator
    {
        [OperationContract(IsOneWay = true, Name = "Async_Add_Int")]
        void Async_Add(int x, int y);

        [OperationContract(Name = "Async_Add_Double")]
        double Async_Add(double x, double y);

        [OperationContract(AsyncPattern = true, Name = "Async_Add_Double")]
        IAsyncResult BeginAsync_Add(double x, double y, AsyncCallback callBack, Object state);

        double EndAsync_Add(IAsyncResult ias);

        [OperationContract]
        double Add(double x, double y);

        [OperationContract]
        double Subtract(double x, double y);

        [OperationContract]
        double Multiply(double x, double y);

        [OperationContract]
        double Divide(double x, double y);
    }

    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IGeneralCalculator
    {
        [OperationContract]
        void throwDivideByZeroException();

        [OperationContract]
        void AddMore(double x);

        [OperationContract]
        double GetAddMoreResult();

        [OperationContract]
        double Add(double x, double y);

        [OperationContract(Name = "Add3")]
        double Add(double x, double y, double z);
    }

    [ServiceContract]
    public interface IC7SimpleWhetherForecast
    {
        [OperationContract]
        C7BasicWhetherInfo GetBasicWhetherInfo(string postalcode);
    }

    [ServiceContract]
    public interface IC7FullWhetherForecast : IC7SimpleWhetherForecast
    {
        [OperationContract]
        C7WindInfo GetWindInfo(string postalcode);
    }
}

namespace vs.com.galretro.dds.util.wcf.model
{
    [DataContract]
    public class Order
    {
        public Order(Guid orderNo, DateTime orderDate, Guid supplierID, string supplierName)
        {
            OrderNo = orderNo;
            OrderDate = orderDate;
            SupplierID = supplierID;
            SupplierName = supplierName;
            OrderItems = new List<OrderItem>();
        }

        [DataMember] public Guid OrderNo { get; set; }
        [DataMember] public DateTime OrderDate { get; set; }
        [DataMember] public Guid SupplierID { get; set; }
        [DataMember] public string SupplierName { get; set; }
        [DataMember] public List<OrderItem> OrderItems { get; set; }
    }

    [DataContract]
    public class OrderItem
    {
        public OrderItem(Guid productID, string productName, decimal unitPrice, int quantity)
        {
            ProductID = productID;
            ProductName = productName;
            UnitPrice = unitPrice;
            Quantity = quantity;
        }

        [DataMember] public Guid ProductID { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public decimal UnitPrice { get; set; }
        [DataMember] public int Quantity { get; set; }
    }

    /// <summary>
    /// Where the answer to an order goes; travels as a SOAP header of the order's message
    /// </summary>
    [DataContract]
    public class OrderResponseContext
    {
        private const string HeaderName = "OrderResponseContext";
        private const string HeaderNamespace = "http://galretro.com/dds/util/wcf";

        [DataMember] public Uri ResponseAddress { get; set; }

        public static OrderResponseContext Current
        {
            get { return OperationContext.Current.IncomingMessageHeaders.GetHeader<OrderResponseContext>(HeaderName, HeaderNamespace); }
            set { OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, value)); }
        }
    }

    [DataContract]
    public class DCISoapHeader2
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string Value { get; set; }
    }
}

namespace vs.com.galretro.dds.util.wcf.message
{
    [DataContract]
    public class C7BasicWhetherInfo
    {
        [DataMember] public string PostalCode { get; set; }
    }

    [DataContract]
    public class C7WindInfo
    {
        [DataMember] public string PostalCode { get; set; }
    }
}

namespace vs.com.galretro.dds.util.wcf.events
{
    public delegate object WCFEventListener(params object[] args);

    public interface IWCFEventListener
    {
        WCFEventListener WCFEventListener { get; }
    }

    /// <summary>
    /// Calls each listener registered under an event's name when the event is emitted
    /// </summary>
    public class WCFEventEmitter
    {
        private readonly Dictionary<string, WCFEventListener> m_Listeners = new Dictionary<string, WCFEventListener>();

        public void on(string name, WCFEventListener listener)
        {
            WCFEventListener listeners;
            m_Listeners.TryGetValue(name, out listeners);
            m_Listeners[name] = listeners + listener;
        }

        public void emit(string name, params object[] args)
        {
            WCFEventListener listeners;
            if (m_Listeners.TryGetValue(name, out listeners)) listeners(args);
        }
    }
}

namespace vs.com.galretro.dds.util.wcf.config
{
    public static class WCFHelper
    {
        public static IDCIConfiguration IDCIConfiguration { get; set; }
    }
}

namespace vs.com.galretro.dds.util.wcf.util
{
    public static class SoapPackageHelper
    {
        public static DCIProcessLife DCIProcessLife
        {
            get { return DCIProcessLife.global; }
        }
    }

    /// <summary>
    /// On the client, adds the header Key = Value in Namespace to each request of the operation it marks
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SOAPHeaderClientAttribute : Attribute, IOperationBehavior
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Namespace { get; set; }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            clientOperation.Parent.MessageInspectors.Add(new SOAPHeaderInspector(clientOperation.Action, Key, Value, Namespace));
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) { }
        public void Validate(OperationDescription operationDescription) { }
    }
}

namespace vs.com.galretro.dds.util.wcf.formatter
{
    public class SOAPHeaderInspector : IClientMessageInspector
    {
        private readonly string m_Action, m_Key, m_Value, m_Namespace;

        public SOAPHeaderInspector(string action, string key, string value, string ns)
        {
            m_Action = action;
            m_Key = key;
            m_Value = value;
            m_Namespace = ns;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            if (request.Headers.Action == m_Action) request.Headers.Add(MessageHeader.CreateHeader(m_Key, m_Namespace, m_Value));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }
}
