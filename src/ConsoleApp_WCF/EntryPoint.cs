/*
 * Application object run by the host process. Its init() and start() first call the base class.
 * start() then submits one sample order over MSMQ and keeps sending heartbeats, and it does not
 * return until IsStopped turns true, which is why Program runs it on its own thread. The
 * WCFEventListener delegate prints the arguments that MSMQOrderResponseService emits for each
 * order response.
 */
using System;
using System.Reflection;
using vs.com.dalbero.easbg.easbu.dci.ped.itf;
using vs.com.dalbero.easbg.easbu.dci.ped.impl;
using vs.com.dalbero.gdsbg.easbu.dci.ped.itf;
using vs.com.dalbero.gdsbg.easbu.dci.ped.model;
using System.Threading;
using System.ServiceModel;
using DDSCore;
using vs.com.galretro.dds.util.wcf.model;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.util;
using vs.com.galretro.dds.util.wcf.config;
using vs.com.galretro.dds.util.wcf.itf;
using vs.com.galretro.dds.util.wcf.events;

namespace ConsoleApp_WCF
{
    public class EntryPoint : DCIApplicationBase, IWCFEventListener
    {
        public EntryPoint(IDCIConfiguration idcic, IDCILog idcil)
            : base(idcic, idcil)
        {
        }

        public override bool init()
        {
            base.init();

            Console.Out.WriteLine(Assembly.GetExecutingAssembly().FullName + ": init() is called.");

            return true;
        }

        public override bool start()
        {
            base.start();

            Console.Out.WriteLine(Assembly.GetExecutingAssembly().FullName + ": start() is called.");

            // Using WCF
            ChannelFactory<IOrderProcessor> pipeFactory1 = new ChannelFactory<IOrderProcessor>("msmq_orders_12");
            Console.WriteLine("Create a IOrderProcessor proxy: proxy1");
            IOrderProcessor proxy1 = pipeFactory1.CreateChannel();

            string responseQueue = @"net.msmq://localhost/private/MSMQOrdersResponse";
            Uri responseAddress = new Uri(responseQueue);
            OrderResponseContext orderResponseContext = new OrderResponseContext();
            orderResponseContext.ResponseAddress = responseAddress;

            // Submit runs inside an OperationContextScope on proxy1's channel, and
            // OrderResponseContext.Current is assigned within it, so the MSMQOrdersResponse
            // address is set while that call's context is current.
            using (new OperationContextScope(proxy1 as IContextChannel))
            {
                Order order1 = new Order(
                            Guid.NewGuid(),
                            DateTime.Today,
                            Guid.NewGuid(),
                            "A Company");
                order1.OrderItems.Add(new OrderItem(Guid.NewGuid(), "PC", 5000, 20));
                order1.OrderItems.Add(new OrderItem(Guid.NewGuid(), "Printer", 7000, 2));

                Console.WriteLine("Submit order to server");
                OrderResponseContext.Current = orderResponseContext;
                proxy1.Submit(order1);
            }

            // Sends one heartbeat every 3 seconds. A failed heartbeat is only logged, so the loop
            // keeps running until IsStopped.
            while (!IsStopped)
            {
                try
                {
                    DCIProcessLife.onHeartBeating();
                }
                catch (Exception e)
                {
                    log(DCILogLevel.LOG_RUNNING_ERROR, "Intertimer_Tick(): DCIProcessLife.onHeartBeating(): is failed.\n" + e.ToString());
                }

                Thread.Sleep(3000);
            }

            Console.Out.WriteLine("EntryPoint.Intertimer_Tick(): down.");

            return true;
        }

        public override void stop()
        {
            base.stop();
        }

        public WCFEventListener WCFEventListener
        {
            get
            {
                // Each emitted argument is printed on its own line. For a failed order the emitter
                // passes the order number, the AsId string and the fault message, giving three
                // lines. The delegate returns null.
                return eventArgs =>
                {
                    foreach (var item in eventArgs)
                    {
                        Console.WriteLine("EventArg => {0}", item);
                    }
                    return null;
                };
            }
        }
    }
}
