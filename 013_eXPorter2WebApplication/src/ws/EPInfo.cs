/*
 * Data contract describing an EP by id, name, dictionary name and owner, with each field marked as
 * a data member.
 */
using System.Web;
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class EPInfo
    {
        [DataMember]
        public int epId;
        [DataMember]
        public string epName;
        [DataMember]
        public string dictName;
        [DataMember]
        public string owner;
    }
}
