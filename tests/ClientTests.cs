/*
 * Runs both clients end to end against LicenseServer on a free loopback port. The tests expect
 * REFUSED answers and a working Ping on each contract. A third test checks that the timeout
 * argument ends a call that never gets a reply.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Galrono.Licensing.ServiceModel.Activation;
using Galrono.Licensing.ServiceModel.Return;
using Galrono.Licensing.ServiceModel.ServiceContracts;
using Galrono.Licensing.ServiceModel.Stubs;
using Xunit;

namespace Galrono.Licensing.ServiceModel.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Binds port 0 so the operating system picks a free port, then frees it. The returned http
        /// prefix can then be used by LicenseServer and the clients.
        /// </summary>
        static string FreeLoopbackAddress()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Builds a raw channel for a service contract. Ping is then called directly, since the
        /// client classes only expose the request operations.
        /// </summary>
        static T Channel<T>(string address)
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(address)).CreateChannel();
        }

        [Fact]
        public void ActivationIsRefusedByTheServerAndPingAnswers()
        {
            string address = FreeLoopbackAddress();
            LicenseServer server = new LicenseServer(address);
            server.Start();
            try
            {
                ActivationMessage message = new ActivationMessage(42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme",
                    new Attachment("machine.txt", new byte[] { 1, 2, 3 }));
                // The server answers every activation with REFUSED and a null code, whatever the
                // message holds.
                ActivationResponse response = new ActivationClient(address).GetActivationResponse(message, 5000);

                Assert.Equal(ActivationStatus.REFUSED, response.Status);
                Assert.Null(response.ActivationCode);
                // Ping arrives with a SOAPAction ending in "Ping", which the server answers with
                // true.
                Assert.True(Channel<IActivationRequest>(address).Ping());
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ReturnIsRefusedByTheServerAndPingAnswers()
        {
            string address = FreeLoopbackAddress();
            LicenseServer server = new LicenseServer(address);
            server.Start();
            try
            {
                ReturnResponse response = new ReturnClient(address).GetReturnResponse(new ReturnMessage("Galrono", 1001, 123456789012L, "2.1"), 5000);

                Assert.Equal(ReturnStatus.REFUSED, response.Status);
                Assert.True(Channel<IReturnRequest>(address).Ping());
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ActivationTimesOutWhenTheServerNeverAnswers()
        {
            // The listener is started but never accepts or reads. The client's request therefore
            // connects and then waits for a reply that never comes.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                string address = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
                // This message has no attachments, unlike the one in the activation test.
                ActivationMessage message = new ActivationMessage(42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme");

                Stopwatch watch = Stopwatch.StartNew();
                Assert.Throws<TimeoutException>(() => new ActivationClient(address).GetActivationResponse(message, 500));
                // With a 500 ms timeout, finishing well under 5000 ms shows that the given timeout
                // ended the call rather than a longer default.
                Assert.True(watch.ElapsedMilliseconds < 5000);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
