/*
 * Request types for the security web service, marked as data contracts so that their one field is
 * serialized.
 */
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using eXPorter2Logic;
using eXPorter2DataAccess;
using System.Web;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class RequestLogout
    {
        [DataMember]
        public int sessionId;
    }

    [DataContract]
    public class RequestLoginAD
    {
        [DataMember]
        public bool forceLogin;
    }
}
