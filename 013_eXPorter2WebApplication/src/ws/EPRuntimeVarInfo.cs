/*
 * WCF data contract describing a runtime variable and its possible values for script clients. Only
 * members marked DataMember are serialised, and each field name becomes its name on the wire.
 */
using eXPorter2Common;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;

namespace eXPorter2WebApplication.ws
{
    [DataContract]
    public class EPRuntimeVarInfo
    {
        public EPRuntimeVarInfo()
        {
        }
    
        /// <summary>
        /// DO NOT CHANGE THESE MEMBER NAMES!
        /// Because the java script that uses these fields has hard coded corresponding
        /// var in its object message components.
        /// </summary>
        [DataMember]
        public Int32 runtimeVarId = 0;
        /// <summary>
        /// runtimeVarId starts at 0, while the other fields keep their type defaults until set.
        /// </summary>
        [DataMember]
        public String runtimeVarName;
        [DataMember]
        public EDataType dataType;
        [DataMember]
        public String description;
        [DataMember]
        public Boolean canBeIgnored;
        [DataMember]
        public Boolean canHaveMultipleValues;
        [DataMember]
        public Boolean hasValueList;
        /// <summary>
        /// Values are kept in three typed arrays instead of one. An array that is never set stays
        /// null and is serialised as null.
        /// </summary>
        [DataMember]
        public EPRuntimeVarValueDate[] valueArrDate;
        [DataMember]
        public EPRuntimeVarValueNumber[] valueArrNumber;
        [DataMember]
        public EPRuntimeVarValueText[] valueArrText;
    }
}
