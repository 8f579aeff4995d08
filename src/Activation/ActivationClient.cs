/*
 * Sends an ActivationMessage to a SOAP endpoint over BasicHttpBinding and returns the service's
 * ActivationResponse. Each call builds a new channel factory from the address stored at
 * construction.
 */
using System;
using System.ServiceModel;
using Galrono.Licensing.ServiceModel.ServiceContracts;

namespace Galrono.Licensing.ServiceModel.Activation
{
    public class ActivationClient : IActivationClient
    {
        string _address;

        public ActivationClient(string address)
        {
            _address = address;
        }

        public ActivationResponse GetActivationResponse(ActivationMessage message, int timeout)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // timeout is in milliseconds. A server that never answers makes the call throw
            // TimeoutException once this span passes.
            binding.SendTimeout = TimeSpan.FromMilliseconds(timeout);
            ChannelFactory<IActivationRequest> factory = new ChannelFactory<IActivationRequest>(binding, new EndpointAddress(_address));
            try
            {
                return factory.CreateChannel().RequestActivation(message);
            }
            finally
            {
                factory.Abort();
            }
        }
    }
}
