/*
 * Data contract pairing a description with a numeric value; both fields are data members, so
 * contract serialisers such as DataContractJsonSerializer include them.
 */
using System.Web;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Worker;


namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class EPRuntimeVarValueNumber
    {
        [DataMember]
        public string description;
        [DataMember]
        public double value;        
    }
}
