using System;
using vs.com.galretro.dds.util.wcf;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.model;
using vs.com.galretro.dds.util.wcf.events;
using vs.com.galretro.dds.util.wcf.util;
using vs.com.galretro.dds.util.wcf.config;
using vs.com.galretro.dds.util.wcf.formatter;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.Security.Principal;
using vs.com.dalbero.gdsbg.easbu.dci.ped.helper;

namespace ConsoleApp_WCF
{
    class Program
    {
        static void Main(string[] args)
        {
        }

        /// <summary>
        /// fetch SOAP Header by key name
        /// </summary>
        public static DCISoapHeader2 DCISoapHeaderNode
        {
            get
            {
                int index;
                index = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.FindHeader("DCISoapHeaderNode2", "http://galretro.com/demo/CalculatorService");

                if (index >= 0)
                {
                    String h = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<String>(index).ToString();
                    return JsonHelper.getInstance().Deserialize<DCISoapHeader2>(h);
                }
                else
                    return null;
            }
            set {
                System.ServiceModel.OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader(
                    "DCISoapHeaderNode",
                    "http://galretro.com/demo/CalculatorService",
                    JsonHelper.getInstance().Serialize(value)
                ));
            }
        }
    }
}
