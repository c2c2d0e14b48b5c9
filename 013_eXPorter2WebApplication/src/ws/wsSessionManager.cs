/*
 * Defines data-contract message types for the service layer. Four request types each carry a
 * sessionId together with the file path, epId or lpName they target. LPExecutionItem carries one
 * execution result, and EPRuntimeVarValueDate pairs a description with a DateTime.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using eXPorter2Utils;
using eXPorter2Logic.lp;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.ws
{
    /// <summary>
    /// Only members marked DataMember are serialized, so a new field needs the attribute to travel
    /// with the message.
    /// </summary>
    [DataContract]
    public class RequestEPFile
    {
        [DataMember]
        public int sessionId;

        [DataMember]
        public string relFilePath;
    }

    [DataContract]
    public class RequestEPExecution
    {
        [DataMember]
        public int sessionId;

        [DataMember]
        public int epId;

        /// <summary>
        /// copy and the filled runtime variables are sent in the same message as epId.
        /// </summary>
        [DataMember]
        public bool copy;

        [DataMember]
        public EPRuntimeVarFilled[] runtimeVarFilledArr;
    }

    [DataContract]
    public class EPRuntimeVarValueDate
    {
        [DataMember]
        public string description;

        [DataMember]
        public DateTime value;
    }

    [DataContract]
    public class RequestEPDetails
    {
        [DataMember]
        public int sessionId;

        [DataMember]
        public int epId;
    }

    [DataContract]
    public class RequestLPDetails
    {
        [DataMember]
        public int sessionId;

        [DataMember]
        public string lpName;
    }

    [DataContract]
    public class LPExecutionItem
    {
        /// <summary>
        /// errorMsg, successMsg and resultedInData are independent members, and the type sets no
        /// defaults for any of them.
        /// </summary>
        [DataMember]
        public string errorMsg;

        [DataMember]
        public string successMsg;

        [DataMember]
        public bool resultedInData;

        [DataMember]
        public string relFilePath;
    }
}
