/*
 * Pairs an EP id with an array of filled runtime variables, both marked as data members.
 */
using System.Web;
using System.Runtime.Serialization;

namespace eXPorter2WebApplication.ws
{
    public class LPRuntimeVarSetFilled
    {
        [DataMember]
        public int epId;

        [DataMember]
        public EPRuntimeVarFilled[] runtimeVarFilledArr = null;
    }
}
