/*
 * Data contracts for service replies; each carries an error message and an array of EP or LP info
 * records.
 */
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class ResponseEPInfoArr
    {
        [DataMember]
        public string errorMsg;

        [DataMember]
        public EPInfo[] epInfoArr;
    }

    [DataContract]
    public class ResponseLPInfoArr
    {
        [DataMember]
        public string errorMsg;

        [DataMember]
        public LPInfo[] lpInfoArr;
    }
}
