/*
 * Holds the service's answer to a return request; only the status is part of the data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Galrono.Licensing.ServiceModel.Return
{
    [DataContract]
    public class ReturnResponse
    {
        ReturnStatus _status;
        string _ErrorMessage;

        public ReturnResponse(ReturnStatus status)
        {
            _status = status;
        }

        public ReturnResponse(ReturnStatus status, String errorMessage)
        {
            _status = status;
            _ErrorMessage = errorMessage;
        }

        [DataMember]
        public ReturnStatus Status
        {
            get
            {
                return _status;
            }
            set
            { _status = value; }
        }

        /// <summary>
        /// Ignored by serialization, so the error text stays on whichever side set it and is not
        /// transmitted.
        /// </summary>
        [IgnoreDataMember]
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            { _ErrorMessage = value; }
        }

    }
}
