/*
 * Holds the service's answer to an activation request: a status and an activation code, both sent
 * over the wire, plus an optional error message.
 */
using System;
using System.Runtime.Serialization;

namespace Galrono.Licensing.ServiceModel.Activation
{
    [DataContract]
    public class ActivationResponse
    {
        ActivationStatus _status;
        string _activationCode;
        string _ErrorMessage;

        public ActivationResponse(ActivationStatus status, string activationCode)
        {
            _status = status;
            _activationCode = activationCode;
        }

        public ActivationResponse(ActivationStatus status, string activationCode, String errorMessage)
        {
            _status = status;
            _activationCode = activationCode;
            _ErrorMessage = errorMessage;
        }

        [DataMember]
        public ActivationStatus Status
        {
            get
            {
                return _status;
            }
            set
            { _status = value; }
        }

        [DataMember]
        public string ActivationCode
        {
            get
            {
                return _activationCode;
            }
            set
            { _activationCode = value;}
        }

        /// <summary>
        /// Excluded from the data contract, so an error message set on the service side never
        /// reaches the client and can only be used where it was set.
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
