/*
 * Declares the WCF service contracts for remote access. One contract covers pass phrase retrieval,
 * login and logout, plain and AD-based variants, user creation, and listing, describing and
 * running EPs and LPs. A second contract only returns an EP file as a Stream. Every operation
 * takes one request object and, except Logout, returns one response object.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.IO;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication.ws
{
	[ServiceContract]
	public interface IRemoteAccessBuffered
	{
		[OperationContract]
		ResponsePassPhrase GetPassPhrase(RequestPassPhrase requestPassPhrase);
		
		[OperationContract]
		ResponseLogin Login(RequestLogin requestLogin);

		[OperationContract]
		ResponsePassPhrase GetPassPhraseAD();

		[OperationContract]
		ResponseLogin LoginAD(RequestLoginAD requestLogin);
		
		[OperationContract]
		ResponseEPInfoArr GetEPList(RequestEPList requestEPList);
		
		[OperationContract]
		ResponseEPDetails GetEPDetails(RequestEPDetails requestEPDetails);

		[OperationContract]
		ResponseEPExecution ExecuteEP(RequestEPExecution requestEPExecution);

		[OperationContract]
		void Logout(RequestLogout requestLogout);

		[OperationContract]
		ResponseCreateUser CreateUser(RequestCreateUser requestCreateUser);

		[OperationContract]
		ResponseLPInfoArr GetLPList(RequestLPList requestLPList);

		[OperationContract]
		ResponseLPDetails GetLPDetails(RequestLPDetails requestLPDetails);

		[OperationContract]
		ResponseLPExecution ExecuteLP(RequestLPExecution requestLPExecution);
	}

	/// <summary>
	/// Kept apart so the Stream result can be served with streamed transfer while the other
	/// operations stay buffered.
	/// </summary>
	[ServiceContract]
	public interface IRemoteAccessStreamed
	{
		[OperationContract]
		Stream GetEPFile(RequestEPFile requestEPFile); 
	}
}
