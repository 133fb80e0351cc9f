/*
 * Client proxy for IGeneralCalculator. Each method forwards its arguments to the channel unchanged
 * and returns the reply, and the two Add overloads map to separate contract operations.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.events;

namespace ConsoleApp_WCF
{
    class GeneralCalculatorClient
        : ClientBase<IGeneralCalculator>, IGeneralCalculator
    {
        public GeneralCalculatorClient() { }
        public GeneralCalculatorClient(string endpointConfigurationName) : base(endpointConfigurationName) { }
        public GeneralCalculatorClient(Binding binding, EndpointAddress address) : base(binding, address) { }

        public void throwDivideByZeroException()
        {
            Channel.throwDivideByZeroException();
        }

        /// <summary>
        /// AddMore returns nothing; its effect is read back only through the separate
        /// GetAddMoreResult call.
        /// </summary>
        public void AddMore(double x)
        {
            Channel.AddMore(x);
        }

        public double GetAddMoreResult()
        {
            return Channel.GetAddMoreResult();
        }

        public double Add(double x, double y)
        {
            return Channel.Add(x, y);
        }

        public double Add(double x, double y, double z)
        {
            return Channel.Add(x, y, z);
        }
    }
}
