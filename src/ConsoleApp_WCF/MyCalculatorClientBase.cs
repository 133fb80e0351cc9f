/*
 * Demo client proxy for ICalculator. Each method passes its arguments to the channel and returns
 * the reply, covering the arithmetic operations, the Async_Add overloads and a Begin/End pair.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.itf;

namespace ConsoleApp_WCF
{
    /// <summary>
    /// Demo clientbase testing
    /// </summary>
    public class MyCalculatorClientBase : ClientBase<ICalculator>, ICalculator
    {
        /// <summary>
        /// The int overload returns nothing while the double overload returns the sum, so the
        /// argument types decide which operation is sent.
        /// </summary>
        public void Async_Add(int x, int y)
        {
            Channel.Async_Add(x, y);
        }

        public double Async_Add(double x, double y)
        {
            return Channel.Async_Add(x, y);
        }

        /// <summary>
        /// In the Begin/End async pattern, the IAsyncResult returned here must be handed to
        /// EndAsync_Add to get the sum.
        /// </summary>
        public IAsyncResult BeginAsync_Add(double x, double y, AsyncCallback callBack, Object state)
        {
            return Channel.BeginAsync_Add(x, y, callBack, state);
        }

        public double EndAsync_Add(IAsyncResult ias)
        {
            return Channel.EndAsync_Add(ias);
        }

        public double Add(double x, double y)
        {
            return Channel.Add(x, y);
        }

        public double Divide(double x, double y)
        {
            return Channel.Divide(x, y);
        }

        public double Multiply(double x, double y)
        {
            return Channel.Multiply(x, y);
        }

        public double Subtract(double x, double y)
        {
            return Channel.Subtract(x, y);
        }

        public MyCalculatorClientBase() { }
        public MyCalculatorClientBase(string endpointConfigurationName) : base(endpointConfigurationName) { }
        public MyCalculatorClientBase(Binding binding, EndpointAddress address) : base(binding, address) { }
    }
}
