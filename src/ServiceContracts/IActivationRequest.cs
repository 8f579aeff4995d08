/*
 * WCF service contract for activation: a Ping operation returning a bool, and the activation
 * request itself.
 */
using System.ServiceModel;

namespace Galrono.Licensing.ServiceModel.ServiceContracts
{
    [ServiceContract]
    public interface IActivationRequest
    {
        [OperationContract]
        bool Ping();

        [OperationContract]
        Activation.ActivationResponse RequestActivation(Activation.ActivationMessage request);
    }
}
