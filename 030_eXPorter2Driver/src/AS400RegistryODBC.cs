/*
 * Satisfies IRegistryODBC with a Read that ignores the registry key and always reports success.
 */
using Microsoft.Win32;
using eXPorter2Common;

namespace eXPorter2Driver
{
	public class AS400RegistryODBC: IRegistryODBC
	{
		public bool Read(RegistryKey regkey)
		{
			return true;
		}
	}
}
