/*
 * Carries one activation request as a WCF data contract: the constructor fills every field and
 * stamps a new GUID, and the DataMember properties are what gets serialized to the service through
 * IActivationRequest. Two string properties turn null into an empty string when read, so their
 * serialized value is never null.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Runtime.Serialization;
using System.Linq;


namespace Galrono.Licensing.ServiceModel.Activation
{
    /// <summary>
    /// The private fields carry no attributes, so only the properties below are serialized.
    /// DataContractSerializer fills them without running the constructor, so on the receiving side
    /// the GUID comes from the message rather than being newly made.
    /// </summary>
    [DataContract]
    public class ActivationMessage
    {
        string _guid;
        string _lmVersion;
        int _hardwareID;
        string _program;
        int _customerNumber;
        long _serialNumber;
        string _userName;
        string _emailAddress;
        List<Attachment> _attachments;
        string _company;

        public ActivationMessage(int hardwareID, string program, int customerNumber, long serialNumber, string userName, string email, string lmVersion, string company, params Attachment[] attachment)
        {
            _hardwareID = hardwareID;
            _program = program;
            _customerNumber = customerNumber;
            _serialNumber = serialNumber;
            _userName = userName;
            _emailAddress = email;
            _lmVersion = lmVersion;
            // The params array becomes a List, so calling with no attachments gives an empty list,
            // but passing an explicit null array makes ToList throw.
            _attachments = attachment.ToList();
            _company = company;
            // Each constructed message gets a new random GUID, so two messages built with the same
            // arguments still differ.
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
                // Reads as an empty string when unset, so a null version serializes as "" rather
                // than null.
                return _lmVersion ?? "";
            }
            set
            { _lmVersion = value; }
        }

        [DataMember]
        public int HardwareID
        {
            get
            {
                return _hardwareID;
            }
            set
            { _hardwareID = value; }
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

        [DataMember]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            { _userName = value; }
        }

        [DataMember]
        public string EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            { _emailAddress = value; }
        }

        [DataMember]
        public List<Attachment> Attachments
        {
            get
            {
                return _attachments;
            }
            set
            {
                _attachments = value;
            }
        }

        [DataMember]
        public string Company
        {
            get
            {
                return _company??"";
            }
            set
            { _company = value; }
        }
    }
}
