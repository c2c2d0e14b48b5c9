/*
 * Implements IGather with a Gather that does no work and always returns true.
 */
using System.Security.Cryptography;

namespace eXPorter2WebApplication
{
	public class AutoUpdateHelpParams : IGather
	{
		#region IGather Members
		public bool Gather()
		{
			// Nothing Here
			return true;
		}
		#endregion
	}
}
