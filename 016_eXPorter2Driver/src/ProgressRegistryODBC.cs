/*
 * Implements IRegistryODBC with a Read that inspects nothing in the key and returns true.
 */
using eXPorter2Common;
using Microsoft.Win32;

namespace eXPorter2Driver
{
	public class ProgressRegistryODBC : IRegistryODBC
	{
		public bool Read(RegistryKey regkey)
		{
			return true;
		}
	}
}
