/*
 * Starts the console host. It builds the configuration, registers EntryPoint in the application
 * context, opens a service host for MSMQOrderResponseService, and runs EntryPoint.start() on a
 * worker thread until Enter is pressed. The static DCISoapHeaderNode property reads and writes a
 * JSON-encoded SOAP header on the current operation context.
 */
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
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.easbg.easbu.dci.ped.impl;
using Spring.Context.Support;
using System.Threading;

namespace ConsoleApp_WCF
{
    class Program
    {
        static void Main(string[] args)
        {
            IDCIConfiguration configuration = new DCIConfiguration();
            // WCFHelper holds the configuration statically, and
            // MSMQOrderResponseService.initialize reads "event.listeners" from it, so it is set
            // before the host opens.
            WCFHelper.IDCIConfiguration = configuration;
            EntryPoint entryPoint = new EntryPoint(configuration, new DCILog());
            // Storing entryPoint under the name held in "event.listeners" lets
            // MSMQOrderResponseService find it when it resolves listener names from the same
            // context.
            ContextRegistry.GetContext()[configuration.GlobalParamMap["event.listeners"] as string] = entryPoint;

            ServiceHost host = new ServiceHost(typeof(MSMQOrderResponseService));
            host.Open();

            entryPoint.init();
            Thread thread = new Thread(() => entryPoint.start());
            thread.Start();

            // Blocks until Enter is pressed. Join then waits for start()'s loop to end, and the
            // host closes last.
            Console.ReadLine();
            entryPoint.stop();
            thread.Join();
            host.Close();
        }

        /// <summary>
        /// fetch SOAP Header by key name
        /// </summary>
        public static DCISoapHeader2 DCISoapHeaderNode
        {
            get
            {
                int index;
                index = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.FindHeader("DCISoapHeaderNode", "http://galretro.com/demo/CalculatorService");

                // FindHeader returns a negative index when no header with that name and namespace
                // exists, so the getter returns null. Otherwise the header's string body is
                // deserialized from JSON. Both accessors need a current OperationContext.
                if (index >= 0)
                {
                    return JsonHelper.getInstance().Deserialize<DCISoapHeader2>(System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<String>(index));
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
