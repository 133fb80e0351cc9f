/*
 * Checks the program's WCF clients and contracts end to end against the servers process that
 * StandInServersFixture shares across the "servers" collection. Each test dials a localhost port
 * over net.tcp with no security and asserts on the returned values. Where a call returns nothing
 * or sends a header, the test then reads the servers' accumulated console output through WaitFor.
 * There it looks for the action, result and header lines that the servers print for each request.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using vs.com.galretro.dds.util.wcf.model;
using Xunit;

namespace ConsoleApp_WCF.Tests
{
    [Collection("servers")]
    public class ClientTests
    {
        /// <summary>
        /// One binding object serves every channel and client in this class, so every endpoint
        /// dialled here must accept unsecured net.tcp.
        /// </summary>
        private static readonly NetTcpBinding tcp = new NetTcpBinding(SecurityMode.None);
        private readonly StandInServersFixture m_Servers;

        public ClientTests(StandInServersFixture servers)
        {
            m_Servers = servers;
        }

        private static T channel<T>(int port, string path)
        {
            return new ChannelFactory<T>(tcp, new EndpointAddress("net.tcp://localhost:" + port + "/" + path)).CreateChannel();
        }

        [Fact]
        public void MyCalculatorClientBaseComputesEachOperation()
        {
            MyCalculatorClientBase client = new MyCalculatorClientBase(tcp, new EndpointAddress("net.tcp://localhost:9003/CalculatorService"));

            Assert.Equal(5, client.Add(2, 3));
            Assert.Equal(-1, client.Subtract(2, 3));
            Assert.Equal(6, client.Multiply(2, 3));
            Assert.Equal(1.5, client.Divide(3, 2));
            Assert.Equal(2.5, client.Async_Add(1.0, 1.5));
            Assert.Equal(7.5, client.EndAsync_Add(client.BeginAsync_Add(3, 4.5, null, null)));
            // 40 and 2 are ints, so this picks the overload that returns nothing. Its effect shows
            // only in the servers' output, as the action and the sum 42.
            client.Async_Add(40, 2);
            m_Servers.WaitFor("CalculatorService/Async_Add_Int = 42");
        }

        [Fact]
        public void SOAPHeaderClientAttributeAddsItsHeaderToTheOperationItMarksOnly()
        {
            SOAPHeaderServiceReference.CalculatorService calculator = channel<SOAPHeaderServiceReference.CalculatorService>(9003, "CalculatorService");

            Assert.Equal(111, calculator.Add(100, 11));
            Assert.Equal(89, calculator.Subtract(100, 11));

            // The servers print each custom header on the line right after the result, so this
            // pins RRR to Add.
            m_Servers.WaitFor("CalculatorService/Add = 111\n\theader DCISoapHeaderNode = RRR\n");
            string server = m_Servers.WaitFor("CalculatorService/Subtract = 89\n");
            // WaitFor returns everything printed so far. The check is that the Subtract result
            // line is not followed by a header line.
            Assert.DoesNotContain("Subtract = 89\n\theader", server);
        }

        [Fact]
        public void SkyTigerClientTestCarriesItsHeader()
        {
            ISkyTiger_MACListImporter.SkyTiger_MACListImporterServiceClient client = new ISkyTiger_MACListImporter.SkyTiger_MACListImporterServiceClient(tcp, new EndpointAddress("net.tcp://localhost:9006/MACListImporter"));

            Assert.Equal(13, client.test(6, 7));
            // Port 9006 and the path MACListImporter reach the same computing service; the
            // expected header DCISoapHeader = 456 comes from the client's own side.
            m_Servers.WaitFor("test = 13\n\theader DCISoapHeader = 456\n");
        }

        [Fact]
        public void GeneralCalculatorClientAddsWithinItsSessionAndFaults()
        {
            GeneralCalculatorClient client = new GeneralCalculatorClient(tcp, new EndpointAddress("net.tcp://localhost:9007/GeneralCalculator"));
            // A second client has its own session. Its AddMore(10) must not reach the first
            // client's sum, which stays 1.5 + 2.5 = 4.
            GeneralCalculatorClient other = new GeneralCalculatorClient(tcp, new EndpointAddress("net.tcp://localhost:9007/GeneralCalculator"));

            Assert.Equal(3, client.Add(1, 2));
            Assert.Equal(6, client.Add(1, 2, 3));
            client.AddMore(1.5);
            client.AddMore(2.5);
            other.AddMore(10);
            Assert.Equal(4, client.GetAddMoreResult());
            // The server throws a plain DivideByZeroException, which WCF hands to the client as a
            // FaultException. ThrowsAny also accepts its generic subclasses.
            Assert.ThrowsAny<FaultException>(() => client.throwDivideByZeroException());
        }

        [Fact]
        public void ServiceReferenceContractsCalculate()
        {
            Assert.Equal(0.25, channel<Calculator.CalculatorService>(9004, "Calculator").Divide(1, 4));
            Assert.Equal(12, channel<CalculatorByWSE3.CalculatorService>(9005, "CalculatorByWSE3").Multiply(3, 4));
        }

        [Fact]
        public void WhetherForecastClientAnswersForThePostalCodeAsked()
        {
            C7FullWhetherForecastClient client = new C7FullWhetherForecastClient(tcp, new EndpointAddress("net.tcp://localhost:9008/WhetherForecast"));

            // Two different codes show that the reply echoes the request rather than a fixed
            // value.
            foreach (string postalcode in new[] { "100-0001", "530-0001" })
            {
                Assert.Equal(postalcode, client.GetBasicWhetherInfo(postalcode).PostalCode);
                Assert.Equal(postalcode, client.GetWindInfo(postalcode).PostalCode);
            }
        }

        [Fact]
        public void CalculateCallbackDisplaysTheResult()
        {
            string output = StandInServersFixture.capture(() => new CalculateCallback().DisplayResult1(2, 3, 5));

            // capture swaps Console.Out only while the call runs, so the text is the callback's
            // own output.
            Assert.Contains("start processing..........\nCalculateCallback: DisplayResult1(): result = 5 when x = 2 and y = 3\n", output);
        }

        [Fact]
        public void DCISoapHeaderNodeSendsAndReadsTheHeader()
        {
            SOAPHeaderServiceReference.CalculatorService calculator = channel<SOAPHeaderServiceReference.CalculatorService>(9003, "CalculatorService");
            using (new OperationContextScope((IContextChannel)calculator))
            {
                Program.DCISoapHeaderNode = new DCISoapHeader2 { Key = "user", Value = "abc" };
                // Inside the scope the setter puts the header on this channel's outgoing message.
                // The servers then print it as JSON.
                Assert.Equal(42, calculator.Multiply(6, 7));
            }
            m_Servers.WaitFor("Multiply = 42\n\theader DCISoapHeaderNode = {\"Key\":\"user\",\"Value\":\"abc\"}\n");

            // A bare message with only an action, so it carries no DCISoapHeaderNode header yet.
            Message message = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:test");
            using (new OperationContextScope((IContextChannel)calculator))
            {
                // the message that a service would be answering (Mono keeps it in an internal property)
                typeof(OperationContext).GetProperty("IncomingMessage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(OperationContext.Current, message);
                // The getter reads the incoming message set above, which has no such header, so it
                // gives null.
                Assert.Null(Program.DCISoapHeaderNode);
                Program.DCISoapHeaderNode = new DCISoapHeader2 { Key = "user", Value = "xyz" };
                // Copying the outgoing headers into the incoming message lets the getter read back
                // the value just set.
                message.Headers.CopyHeadersFrom(OperationContext.Current.OutgoingMessageHeaders);
                Assert.Equal("xyz", Program.DCISoapHeaderNode.Value);
            }
        }
    }
}
