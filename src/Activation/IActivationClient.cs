/*
 * Client side that sends an activation message and returns the response, within a timeout.
 */
using Galrono.Licensing.ServiceModel.ServiceContracts;

namespace Galrono.Licensing.ServiceModel.Activation
{
    public interface IActivationClient
    {
        ActivationResponse GetActivationResponse(ActivationMessage message,int timeout);
    }
}
