/*
 * Runs one activation and one return request against a local LicenseServer and prints each
 * returned status. A free loopback port is found first, and the server and both clients share that
 * one address. The server is stopped in the finally block, so its listener closes even when a
 * request throws.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Galrono.Licensing.ServiceModel.Activation;
using Galrono.Licensing.ServiceModel.Return;
using Galrono.Licensing.ServiceModel.Stubs;

namespace Galrono.Licensing.ServiceModel.Example
{
    public class Program
    {
        public static void Main()
        {
            // Binding to port 0 lets the operating system pick a free port. The probe is stopped
            // at once so the server can register that port as its HTTP prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();

            LicenseServer server = new LicenseServer(address);
            server.Start();
            try
            {
                ActivationMessage activation = new ActivationMessage(42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme",
                    new Attachment("machine.txt", Encoding.UTF8.GetBytes("machine details")));
                ActivationResponse activationResponse = new ActivationClient(address).GetActivationResponse(activation, 10000);
                Console.WriteLine("Activation: " + activationResponse.Status);

                ReturnMessage returnMessage = new ReturnMessage("Galrono", 1001, 123456789012L, "2.1");
                ReturnResponse returnResponse = new ReturnClient(address).GetReturnResponse(returnMessage, 10000);
                Console.WriteLine("Return: " + returnResponse.Status);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
