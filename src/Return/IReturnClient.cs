/*
 * Client side that sends a return message and returns the response, within a timeout.
 */
using Galrono.Licensing.ServiceModel.ServiceContracts;

namespace Galrono.Licensing.ServiceModel.Return
{
    public interface IReturnClient
    {
        ReturnResponse GetReturnResponse(ReturnMessage message, int timeout);
    }
}
