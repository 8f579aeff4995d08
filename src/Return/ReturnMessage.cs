/*
 * Carries one return request as a WCF data contract, identified by program, customer number and
 * serial number, plus a version string and a per-message GUID.
 */
using System;
using System.Runtime.Serialization;

namespace Galrono.Licensing.ServiceModel.Return
{
    /// <summary>
    /// Only the DataMember properties are serialized; the deserializer does not run the
    /// constructor, so a received GUID is the one the sender made.
    /// </summary>
    [DataContract]
    public class ReturnMessage
    {
        string _guid;
        string _lmVersion;
        string _program;
        int _customerNumber;
        long _serialNumber;

        public ReturnMessage(string program, int customerNumber, long serialNumber, string lmVersion)
        {
            _program = program;
            _customerNumber = customerNumber;
            _serialNumber = serialNumber;
            _lmVersion = lmVersion;
            // A fresh random GUID for each constructed message keeps otherwise identical requests
            // distinct.
            _guid = Guid.NewGuid().ToString();
        }

        [DataMember]
        public string GUID
        {
            get
            {
                return _guid;
            }
            set
            { _guid = value; }
        }

        [DataMember]
        public string LMVersion
        {
            get
            {
                // Null reads as an empty string, so this value never serializes as null.
                return _lmVersion??"";
            }
            set
            { _lmVersion = value; }
        }

        [DataMember]
        public string Program
        {
            get
            {
                return _program;
            }
            set
            { _program = value; }
        }

        [DataMember]
        public int CustomerNumber
        {
            get
            {
                return _customerNumber;
            }
            set
            { _customerNumber = value; }
        }

        [DataMember]
        public long SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            { _serialNumber = value; }
        }


    }
}
