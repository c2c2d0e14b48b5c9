/*
 * Data contract for a web service reply that carries only an error message.
 */
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class ResponseCreateUser
    {
        [DataMember]
        public string errorMsg;
    }
}
