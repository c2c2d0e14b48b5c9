/*
 * Reads MySQL ODBC data source settings from a registry key and reports whether they are enough to
 * connect.
 */
using System;
using eXPorter2Common;
using Microsoft.Win32;

namespace eXPorter2Driver
{
    public class MySqlRegistryODBC : IRegistryODBC
    {
            public string port;
            public string socket;
            public string server;
            public string database;

            public bool Read(RegistryKey regkey)
            {
                object regval;

                // A value is taken only if it is a non-empty string; otherwise the field keeps
                // whatever it held before, including values from an earlier Read on this instance.
                if ((regval = regkey.GetValue("PORT")) != null && regval is string && ((string)regval).Length > 0)
                {
                    port = regval as string;
                }
                if ((regval = regkey.GetValue("SOCKET")) != null && regval is string && ((string)regval).Length > 0)
                {
                    socket = regval as string;
                }
                if ((regval = regkey.GetValue("SERVER")) != null && regval is string && ((string)regval).Length > 0)
                {
                    server = regval as string;
                }
                if ((regval = regkey.GetValue("DATABASE")) != null && regval is string && ((string)regval).Length > 0)
                {
                    database = regval as string;
                }
                // Returns true only when a database is set plus at least one of server, port or
                // socket: DATABASE and SOCKET alone pass, while SERVER without DATABASE fails.
                return (
                    !String.IsNullOrEmpty(database) &&
                    (
                    !String.IsNullOrEmpty(server)
                    ||
                    !String.IsNullOrEmpty(port)
                    ||
                    !String.IsNullOrEmpty(socket)
                    )
                    );
            }
    }
}
