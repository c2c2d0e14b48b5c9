/*
 * Reads the Database and Server values from a data source's registry key. A missing, non-string or
 * empty value leaves the field unchanged, and Read always returns true.
 */
using Microsoft.Win32;

using IRegistryODBC = eXPorter2Common.IRegistryODBC;

namespace eXPorter2Driver
{
    public class SqlServerRegistryODBC : IRegistryODBC
    {
        public string database, server;

        public bool Read(RegistryKey regkey)
        {
            object val = regkey.GetValue("Database");
			if(val != null && val is string && (val as string).Length > 0)
			{
				this.database = val as string;
			}

			val = regkey.GetValue("Server");
			if(val != null && val is string && (val as string).Length > 0)
			{
				this.server = val as string;
			}

            return true;
        }
    }
}
