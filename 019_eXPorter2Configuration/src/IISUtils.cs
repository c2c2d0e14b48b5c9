/*
 * Reads and changes the IdleTimeout of the application's IIS application pool through the ADSI
 * provider. The pool is looked up by a name chosen from the current application name. Failures are
 * not thrown: the getter reports them as null and the setter as the exception message.
 */
using System;
using System.DirectoryServices;
using eXPorter2Common;

namespace eXPorter2Configuration
{
    public class IISUtils
    {
        /// <summary>
        /// Null on any failure, including a missing pool, a missing property or an unparsable
        /// value.
        /// </summary>
        public static int? GetAppPoolIdleTimeout()
        {
            try
            {
                var pool = GetAppPool();

                return int.Parse(pool.Properties["IdleTimeout"][0].ToString());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null on success and the exception text otherwise. CommitChanges is the call that
        /// writes the new value to IIS.
        /// </summary>
        public static string SetAppPoolIdleTimeout(int idleTimeoutMins)
        {
            try
            {
                var pool = GetAppPool();

                pool.Properties["IdleTimeout"][0] = idleTimeoutMins;
                pool.CommitChanges();

                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Enumerates the pools under the local W3SVC/AppPools node and returns the first child of
        /// class IIsApplicationPool with the selected name. Throws when none matches, and both
        /// public methods turn that into their failure result.
        /// </summary>
        private static DirectoryEntry GetAppPool()
        {
            string computerName = "Localhost";
            string iisOleDBPath = "IIS://" + computerName + "/W3SVC/AppPools";
            const string appPoolTemplate = "eXPorter14Pool";
            const string appBiPoolTemplate = "veldaRiaBI14Pool";
            string appPoolName = Common.GetEAppName() == Common.EAppName.veldaRiaBI ? appBiPoolTemplate : appPoolTemplate;

            if (iisOleDBPath.EndsWith("/W3SVC/AppPools"))
            {
                DirectoryEntry iisOleRoot = new DirectoryEntry(iisOleDBPath);

                foreach (DirectoryEntry appPool in iisOleRoot.Children)
                {
                    if (appPool != null)
                    {
                        if (appPool.SchemaClassName == "IIsApplicationPool")
                        {
                            if (appPool.Name == appPoolName)
                            {
                                return appPool;
                            }
                        }
                    }
                }
            }

            throw new Exception(string.Format("Application pool {0} not found.", appPoolName));
        }
    }
}
