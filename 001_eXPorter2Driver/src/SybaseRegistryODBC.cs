/*
 * Reads Sybase ODBC data source settings from a registry key into public fields. Each value is
 * copied only when it is a non-empty string, so absent values keep what the fields held before.
 * Read reports success when database and server are set; port is optional.
 */
using Microsoft.Win32;
using eXPorter2Common;

namespace eXPorter2Driver
{
	public class SybaseRegistryODBC : IRegistryODBC {
		public string database;
		public string server;
		public string port;

		public bool Read (RegistryKey regkey) {
			object value = regkey.GetValue("database");
			if (value != null && value is string && (value as string).Length > 0) {
				database = value as string;
			}
			value = regkey.GetValue("server");
			if (value != null && value is string && (value as string).Length > 0) {
				server = value as string;
			}
			value = regkey.GetValue("port");
			if (value != null && value is string && (value as string).Length > 0) {
				port = value as string;
			}
			return database != null && server != null;
		}
	}
}
