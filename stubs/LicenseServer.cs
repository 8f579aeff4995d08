// Stand-in for the Galrono licence server, which is not part of this code: no served package hosts
// a WCF service on .NET 10. An HttpListener on a loopback prefix answers the SOAP 1.1 requests that
// BasicHttpBinding sends for IActivationRequest and IReturnRequest. Like any licence server stand-in,
// it always refuses: Ping answers true, RequestActivation and RequestReturn answer REFUSED.
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Galrono.Licensing.ServiceModel.Activation;
using Galrono.Licensing.ServiceModel.Return;

namespace Galrono.Licensing.ServiceModel.Stubs
{
    public class LicenseServer
    {
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ServiceNamespace = "http://tempuri.org/";

        HttpListener _listener = new HttpListener();

        public LicenseServer(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Listen);
        }

        public void Stop()
        {
            _listener.Close();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            context.Request.InputStream.CopyTo(Stream.Null);
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            object result;
            if (operation == "Ping")
                result = true;
            else if (operation == "RequestActivation")
                result = new ActivationResponse(ActivationStatus.REFUSED, null);
            else if (operation == "RequestReturn")
                result = new ReturnResponse(ReturnStatus.REFUSED);
            else
            {
                context.Response.StatusCode = 400;
                context.Response.Close();
                return;
            }

            context.Response.ContentType = "text/xml; charset=utf-8";
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream))
            {
                writer.WriteStartElement("s", "Envelope", SoapNamespace);
                writer.WriteStartElement("Body", SoapNamespace);
                writer.WriteStartElement(operation + "Response", ServiceNamespace);
                new DataContractSerializer(result.GetType(), operation + "Result", ServiceNamespace).WriteObject(writer, result);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.Close();
        }
    }
}
