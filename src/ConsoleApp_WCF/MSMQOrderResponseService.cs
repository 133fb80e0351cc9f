/*
 * Service that receives order-processing replies and re-emits each one as a "SubmitOrderResponse"
 * event. On its first call it subscribes the listeners named in configuration. It then logs the
 * outcome and emits the order number, the process AsId and, on failure, the fault message.
 */
using System;
using System.ServiceModel;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.events;
using vs.com.galretro.dds.util.wcf.config;

using Spring.Context;
using Spring.Context.Support;
using vs.com.galretro.dds.util.wcf.util;

namespace ConsoleApp_WCF
{
    public class MSMQOrderResponseService : WCFEventEmitter, IOrderResponse
    {
        private bool m_IsInitialized = false;

        /// <summary>
        /// The body runs once per instance because the flag is set before subscribing. The
        /// "event.listeners" value is split on commas, and each trimmed name is fetched from the
        /// application context and must be an IWCFEventListener, or the cast throws. For "a, b",
        /// both a and b are subscribed.
        /// </summary>
        private void initialize()
        {
            if (m_IsInitialized) return;
            m_IsInitialized = true;

            if (WCFHelper.IDCIConfiguration.GlobalParamMap.ContainsKey("event.listeners"))
            {
                IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();

                string strListeners = WCFHelper.IDCIConfiguration.GlobalParamMap["event.listeners"] as string;
                string[] arrListeners = strListeners.Split(',');

                foreach (var item in arrListeners)
                {
                    IWCFEventListener eventListener = (IWCFEventListener)(context[item.Trim()]);

                    this.on("SubmitOrderResponse", eventListener.WCFEventListener);
                }
            }
        }
        
        public void SubmitOrderResponse(Guid orderNo, FaultException fe)
        {
            initialize();
            if (fe == null) 
            {
                Console.WriteLine("INF: It's successful to process the order!\n\tOrder No.: {0}", orderNo);

                this.emit("SubmitOrderResponse", orderNo, SoapPackageHelper.DCIProcessLife.Global.AsId.ToString());
            }
            else
            {
                Console.WriteLine("ERR: It's failed to process the order!\n\tOrder No.: {0}\n\tReason: {1}", orderNo, fe.Message);

                this.emit("SubmitOrderResponse", orderNo, SoapPackageHelper.DCIProcessLife.Global.AsId.ToString(), fe.Message);
            }
        }
    }
}
