using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    /// <summary>
    /// Serialized by WCF; only members marked DataMember are sent.
    /// </summary>
    [DataContract]
    public class ResponsePassPhrase
    {
        [DataMember]
        public string passPhrase;

    }//chiude la classe
}//chiude il namespace
