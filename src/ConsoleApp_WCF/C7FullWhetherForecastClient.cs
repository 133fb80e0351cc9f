/*
 * Client proxy for the forecast service. Each call passes its postal code unchanged to the channel
 * built from IC7FullWhetherForecast and returns the reply. Declaring IC7SimpleWhetherForecast lets
 * it stand in for that interface too.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.message;

namespace ConsoleApp_WCF
{
    class C7FullWhetherForecastClient
        : ClientBase<IC7FullWhetherForecast>, IC7FullWhetherForecast, IC7SimpleWhetherForecast
    {
        /// <summary>
        /// Without arguments, ClientBase reads the contract's endpoint from configuration.
        /// </summary>
        public C7FullWhetherForecastClient() { }
        public C7FullWhetherForecastClient(string endpointConfigurationName) : base(endpointConfigurationName) { }
        public C7FullWhetherForecastClient(Binding binding, EndpointAddress address) : base(binding, address) { }

        public C7BasicWhetherInfo GetBasicWhetherInfo(string postalcode)
        {
            return Channel.GetBasicWhetherInfo(postalcode);
        }

        public C7WindInfo GetWindInfo(string postalcode)
        {
            return Channel.GetWindInfo(postalcode);
        }
    }
}
