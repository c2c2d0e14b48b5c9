/*
 * WCF data contracts: a request carrying a session id, and a runtime variable entry pairing
 * description text with value text.
 */
using eXPorter2Controls;
using eXPorter2Logic;
using System.Web;
using System.Web.Services;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class RequestEPList
    {
        /// <summary>
        /// Only members marked DataMember are serialized with the contract.
        /// </summary>
        [DataMember]
        public int sessionId;
    }

    [DataContract]
    public class EPRuntimeVarValueText
    {
        [DataMember]
        public string description;
        [DataMember]
        public string value;
    }

}
