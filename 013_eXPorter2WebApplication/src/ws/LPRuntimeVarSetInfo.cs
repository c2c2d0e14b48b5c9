/*
 * Serializable record for the web service: an EP's id and name, its dictionary name and an array
 * of EPRuntimeVarInfo entries. Each field is marked as a data member so the DataContractSerializer
 * includes it.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2DataRepo.models;
using System.Data.SqlTypes;
using eXPorter2DataRepo;
using System.Xml.Serialization;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.ws {
    [DataContract]
    public class LPRuntimeVarSetInfo {
        [DataMember]
        public Int32 epId;
        [DataMember]
        public string epName;
        [DataMember]
        public string dictName;
        [DataMember]
        public EPRuntimeVarInfo[] runtimeVarList;
    }

}
