/*
 * Exercises the order round trip. The first test runs the program's own entry point on a thread,
 * with the console redirected and Enter held back. It waits until the answer's events are printed,
 * then releases Enter and compares the program's output with what the servers printed for the
 * order. The second test calls the response service directly with a fault, to check the error text
 * and the events emitted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading;
using Spring.Context.Support;
using vs.com.dalbero.easbg.easbu.dci.ped.impl;
using vs.com.galretro.dds.util.wcf.config;
using Xunit;

namespace ConsoleApp_WCF.Tests
{
    [Collection("servers")]
    public class OrderTests
    {
        private readonly StandInServersFixture m_Servers;

        public OrderTests(StandInServersFixture servers)
        {
            m_Servers = servers;
        }

        /// <summary>
        /// Makes Console.ReadLine block until the test sets Enter, then returns an empty line, so
        /// the program keeps running until the test has seen what it waits for.
        /// </summary>
        private class EnterReader : TextReader
        {
            public readonly ManualResetEventSlim Enter = new ManualResetEventSlim();

            public override string ReadLine()
            {
                Enter.Wait();
                return "";
            }
        }

        [Fact]
        public void MainSubmitsTheOrderAndEntryPointHearsTheAnswerUntilEnter()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            EnterReader reader = new EnterReader();
            // The program's threads write while the test thread reads ToString, so the writer is
            // wrapped to serialise access.
            Console.SetOut(TextWriter.Synchronized(output));
            Console.SetIn(reader);
            // The entry point blocks on ReadLine, so it runs on its own thread with empty
            // arguments, as if started with none.
            Thread main = new Thread(() => typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            main.Start();
            try
            {
                StandInServersFixture.waitFor(output.ToString, "EventArg => " + Process.GetCurrentProcess().Id);
                // The program must still be waiting for Enter after answering, not already
                // finished.
                Assert.True(main.IsAlive);
            }
            finally
            {
                // Enter is released and the thread joined even when the wait fails, so the entry
                // point never stays blocked, and the real console is put back.
                reader.Enter.Set();
                main.Join();
                Console.SetOut(console);
            }

            // The backreference \1 requires the event line right after the success message to
            // repeat the same order number.
            Match answer = Regex.Match(output.ToString(), @"INF: It's successful to process the order!\n\tOrder No\.: (\S+)\nEventArg => \1\n");
            Assert.True(answer.Success, output.ToString());
            Assert.Contains("EntryPoint.Intertimer_Tick(): down.", output.ToString());
            string server = m_Servers.WaitFor("\tPrinter x2 at 7000\n\tTotal: 114000\n");
            // The total is 20 × 5000 + 2 × 7000 = 114000, matching the order the program
            // submitted.
            Assert.Matches(@"Order " + answer.Groups[1].Value + @" of A Company, .*:\n\tPC x20 at 5000\n\tPrinter x2 at 7000\n\tTotal: 114000\n", server);
        }

        [Fact]
        public void AFailedOrderPrintsTheErrorAndEmitsTheReason()
        {
            WCFHelper.IDCIConfiguration = new DCIConfiguration();
            // Main does not run here, so the configuration and an EntryPoint under the name
            // "EntryPoint" are put in place before the response service is called.
            ContextRegistry.GetContext()["EntryPoint"] = new EntryPoint(WCFHelper.IDCIConfiguration, new DCILog());
            Guid orderNo = Guid.NewGuid();

            string output = StandInServersFixture.capture(() => new MSMQOrderResponseService().SubmitOrderResponse(orderNo, new FaultException("Out of stock")));

            Assert.Contains("ERR: It's failed to process the order!\n\tOrder No.: " + orderNo + "\n\tReason: Out of stock", output);
            // Three events are expected in this order: the order number, the process id, then the
            // fault's reason.
            Assert.Contains("EventArg => " + orderNo + "\nEventArg => " + Process.GetCurrentProcess().Id + "\nEventArg => Out of stock\n", output);
        }
    }
}
