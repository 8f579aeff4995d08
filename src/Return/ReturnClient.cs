/*
 * Sends a ReturnMessage over BasicHttpBinding and returns the service's ReturnResponse. Each call
 * builds its own channel factory from the stored address and the given timeout in milliseconds.
 */
using System;
using System.ServiceModel;
using Galrono.Licensing.ServiceModel.ServiceContracts;

namespace Galrono.Licensing.ServiceModel.Return
{
    public class ReturnClient : IReturnClient
    {
        string _address;

        public ReturnClient(string address)
        {
            _address = address;
        }

        public ReturnResponse GetReturnResponse(ReturnMessage message, int timeout)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.SendTimeout = TimeSpan.FromMilliseconds(timeout);
            ChannelFactory<IReturnRequest> factory = new ChannelFactory<IReturnRequest>(binding, new EndpointAddress(_address));
            try
            {
                return factory.CreateChannel().RequestReturn(message);
            }
            finally
            {
                // Runs whether RequestReturn returned or threw, so no factory outlives the call.
                factory.Abort();
            }
        }
    }
}
