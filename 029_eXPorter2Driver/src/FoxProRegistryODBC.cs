/*
 * Registry reader for a driver that needs no settings: Read ignores the key and always reports
 * success.
 */
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using eXPorter2Common;

namespace eXPorter2Driver
{
    public class FoxProRegistryODBC : IRegistryODBC
    {
        public bool Read(RegistryKey regkey)
        {
            //Nothing to read.
            return (true);
        }
    }
}
