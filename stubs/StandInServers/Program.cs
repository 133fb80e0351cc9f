// Stand-in servers for ConsoleApp_WCF, on localhost (App.config): the order processor, the calculators
// (the wire contract of ICalculator and the service references) and the weather service.
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.message;
using vs.com.galretro.dds.util.wcf.model;

namespace StandInServers
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost[] hosts =
            {
                new ServiceHost(typeof(OrderProcessor)),
                new ServiceHost(typeof(Calculator)),
                new ServiceHost(typeof(GeneralCalculator)),
                new ServiceHost(typeof(WhetherForecast))
            };
            foreach (ServiceHost host in hosts) host.Open();
            Console.WriteLine("Stand-in servers are listening; press Enter to stop.");

            Console.ReadLine();
            foreach (ServiceHost host in hosts) host.Close();
        }
    }

    /// <summary>
    /// Prints each order with its total and answers at the response queue named by its OrderResponseContext
    /// </summary>
    public class OrderProcessor : IOrderProcessor
    {
        public void Submit(Order order)
        {
            OrderResponseContext context = OrderResponseContext.Current;
            Console.WriteLine("Order {0} of {1}, {2:d}:", order.OrderNo, order.SupplierName, order.OrderDate);
            foreach (OrderItem item in order.OrderItems)
            {
                Console.WriteLine("\t{0} x{1} at {2}", item.ProductName, item.Quantity, item.UnitPrice);
            }
            Console.WriteLine("\tTotal: {0}", order.OrderItems.Sum(item => item.UnitPrice * item.Quantity));

            // net.msmq://localhost/private/Q is carried at net.tcp://localhost:PORT/private/Q
            Uri address = new Uri("net.tcp://localhost:" + ConfigurationManager.AppSettings["queue.port"] + context.ResponseAddress.AbsolutePath);
            ChannelFactory<IOrderResponse> factory = new ChannelFactory<IOrderResponse>(new NetTcpBinding(SecurityMode.None), new EndpointAddress(address));
            factory.CreateChannel().SubmitOrderResponse(order.OrderNo, null);
            factory.Close();
            Console.WriteLine("\tAnswered at {0}", address);
        }
    }

    /// <summary>
    /// Computes; prints each request's action, custom SOAP headers and result
    /// </summary>
    public class Calculator : ICalculator, ConsoleApp_WCF.Calculator.CalculatorService,
        ConsoleApp_WCF.CalculatorByWSE3.CalculatorService, ConsoleApp_WCF.ISkyTiger_MACListImporter.ISkyTiger_MACListImporterService
    {
        public void Async_Add(int x, int y) { answer(x + y); }
        public double Async_Add(double x, double y) { return answer(x + y); }
        public double Add(double x, double y) { return answer(x + y); }
        public double Subtract(double x, double y) { return answer(x - y); }
        public double Multiply(double x, double y) { return answer(x * y); }
        public double Divide(double x, double y) { return answer(x / y); }
        public double test(double x, double y) { return answer(x + y); }

        // Async_Add_Double is served by the synchronous Async_Add
        public IAsyncResult BeginAsync_Add(double x, double y, AsyncCallback callBack, Object state) { throw new NotSupportedException(); }
        public double EndAsync_Add(IAsyncResult ias) { throw new NotSupportedException(); }

        private static double answer(double result)
        {
            MessageHeaders headers = OperationContext.Current.IncomingMessageHeaders;
            Console.WriteLine("{0} = {1}", headers.Action, result);
            for (int i = 0; i < headers.Count; i++)
            {
                if (headers[i].Namespace != "http://www.w3.org/2005/08/addressing")
                    Console.WriteLine("\theader {0} = {1}", headers[i].Name, headers.GetHeader<string>(i));
            }
            return result;
        }
    }

    /// <summary>
    /// AddMore accumulates within a session, GetAddMoreResult returns the sum
    /// </summary>
    public class GeneralCalculator : IGeneralCalculator
    {
        private double m_Sum = 0;

        public void throwDivideByZeroException() { throw new DivideByZeroException(); }
        public void AddMore(double x) { m_Sum += x; }
        public double GetAddMoreResult() { return m_Sum; }
        public double Add(double x, double y) { return x + y; }
        public double Add(double x, double y, double z) { return x + y + z; }
    }

    /// <summary>
    /// Answers for the postal code asked
    /// </summary>
    public class WhetherForecast : IC7FullWhetherForecast
    {
        public C7BasicWhetherInfo GetBasicWhetherInfo(string postalcode) { return new C7BasicWhetherInfo { PostalCode = postalcode }; }
        public C7WindInfo GetWindInfo(string postalcode) { return new C7WindInfo { PostalCode = postalcode }; }
    }
}
