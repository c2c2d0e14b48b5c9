/*
 * Data contract for a request to run an LP: session id, LP name, copy flag and filled runtime
 * variable sets, each serialized as a DataMember.
 */
using System.Runtime.Serialization;
using System.Web;
using eXPorter2Controls;
using eXPorter2Configuration;
using eXPorter2Logic;

namespace eXPorter2WebApplication.ws
{
	[DataContract]
	public class RequestLPExecution
	{
		[DataMember]
		public int sessionId;

		[DataMember]
		public string lpName;

		[DataMember]
		public bool copy;

		[DataMember]
		public LPRuntimeVarSetFilled[] runtimeVarSetFilledArr;
	}
}
