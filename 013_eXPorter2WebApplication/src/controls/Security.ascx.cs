/*
 * Parameters for the security steps, holding a read-write security type and group name.
 */
using System.Web;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.controls
{
	public interface ISecurityParams
	{
		SecurityStep1Ctrl.ESecurityType securityType {get;set;}
		string groupName {get;set;}
	}
}
