/*
 * WCF service contract for returns, with a Ping and the return request operation.
 */
using System.ServiceModel;

namespace Galrono.Licensing.ServiceModel.ServiceContracts
{
    [ServiceContract]
    public interface IReturnRequest
    {
        [OperationContract]
        bool Ping();

        [OperationContract]
        Return.ReturnResponse RequestReturn(Return.ReturnMessage request);
    }
}
