/*
 * Login reply contract whose three DataMember fields carry an optional session id, an error
 * message, and a flag for a failure caused by another logged-in user.
 */
using System.ServiceModel;
using eXPorter2WebApplication.WebLogic;
using System.Web;
using System.Runtime.Serialization.Json;
using eXPorter2DataRepo.models;
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class ResponseLogin
    {
        [DataMember]
        public int? sessionId;
        [DataMember]
        public string errorMsg;
        [DataMember]
        public bool errorBecauseOtherUserIsLoggedIn;
    }
} //namespace end
