/*
 * WCF data contract that holds a fatal error message and an array of LP execution items.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2WebApplication.ws;
using eXPorter2Worker;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication.ws
{
    #region Data Contracts for LP Executions DB Info
    /// <summary>
    /// Both fields are marked DataMember, so both are serialized whether or not they are null.
    /// </summary>
    [DataContract]
    public class ResponseLPExecution
    {
        [DataMember]
        public string fatalErrorMsg;
        [DataMember]
        public LPExecutionItem[] results;
    }
    #endregion
}
