/*
 * Data contracts for service messages: a login request with user name, encrypted password and
 * force flag, an LP list request by session id, and an LP details response.
 */
namespace eXPorter2WebApplication.ws
{
    using System.Runtime.Serialization;

    [DataContract]
    public class RequestLogin
    {
        [DataMember] public string username;
        [DataMember] public string encPassword;
        [DataMember] public bool forceLogin;
    }

    [DataContract]
    public class RequestLPList
    {
        [DataMember] public int sessionId;
    }

    [DataContract]
    public class ResponseLPDetails
    {
        [DataMember] public string errorMsg;
        [DataMember] public string description;
        [DataMember] public LPRuntimeVarSetInfo[] runtimeVarSetList;
    }

}
