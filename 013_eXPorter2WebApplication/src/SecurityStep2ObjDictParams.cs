/*
 * Parameters for the second security step, identical to SecurityStep1DictParams.
 */
using System.Web;

namespace eXPorter2WebApplication
{
	public class SecurityStep2ObjDictParams : SecurityStep1DictParams
	{
	}
}
