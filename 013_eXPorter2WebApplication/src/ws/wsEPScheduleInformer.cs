/*
 * Data contracts for the WCF services. ResponseEPExecution reports the result of an EP export: a
 * fatal error, then for each file format an error message and the relative path of the file it
 * produced. RequestCreateUser carries the fields for creating a user. EPRuntimeVarFilled carries
 * the values given for one runtime variable. LPInfo gives an LP's name and owner.
 */
using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Runtime.Serialization;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Configuration;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.ws
{
	[DataContract]
	public class ResponseEPExecution
	{
		/// <summary>
		/// The fatal error is reported separately from the error messages for each format.
		/// </summary>
		[DataMember]
		public string fatalErrorMsg;
		[DataMember]
		public string excelErrorMsg;
		[DataMember]
		public string excelRelFilePath;
		[DataMember]
		public string accessErrorMsg;
		[DataMember]
		public string accessRelFilePath;
		[DataMember]
		public string xmlErrorMsg;
		[DataMember]
		public string xmlRelFilePath;
		[DataMember]
		public string txtErrorMsg;
		[DataMember]
		public string txtRelFilePath;
		[DataMember]
		public string csvErrorMsg;
		[DataMember]
		public string csvRelFilePath;
		[DataMember]
		public string htmlErrorMsg;
		[DataMember]
		public string htmlRelFilePath;
		[DataMember]
		public string sqlServerErrorMsg;
		/// <summary>
		/// The SQL Server and drilldown SQL exports report a done flag instead of a relative file
		/// path.
		/// </summary>
		[DataMember]
		public bool sqlServerExportDone;
		[DataMember]
		public string sqlForDrilldownsErrorMsg;
		[DataMember]
		public bool sqlForDrilldownsExportDone;
	}

	[DataContract]
	public class RequestCreateUser
	{
		[DataMember]
		public int sessionId;
		[DataMember]
		public string username;
		[DataMember]
		public string encPassword;
		[DataMember]
		public string fullUsername;
		[DataMember]
		public bool isAdmin;
		/// <summary>
		/// Unlike isAdmin, the designer flags are nullable, so a request can leave them null.
		/// </summary>
		[DataMember]
		public bool? isDesigner;
		[DataMember]
		public bool? isDashboardDesigner;
		[DataMember]
		public bool? isDrilldownDesigner;
		[DataMember]
		public bool? isKpiDesigner;
		[DataMember]
		public EUserType userType;
		[DataMember]
		public string usergroupName;
	}

	[DataContract]
	public class EPRuntimeVarFilled
	{
		[DataMember]
		public int runtimeVarId;
		/// <summary>
		/// Besides the ignore flag, values come in three typed arrays: dates, numbers and text.
		/// </summary>
		[DataMember]
		public bool ignore;
		[DataMember]
		public DateTime[] valueArrDate;
		[DataMember]
		public double[] valueArrNumber;
		[DataMember]
		public string[] valueArrText;
	}

	[DataContract]
	public class LPInfo
	{
		[DataMember]
		public string lpName;
		[DataMember]
		public string owner;
	}
}
