/*
 * Caches the e-mail and SMS-via-e-mail settings tables in CAdminBuffer, each read whole from the
 * database. Every call here uses key 0, so each table is one buffer entry. A getter looks in the
 * buffer without a lock, takes its private mutex on a miss, looks again, and only then loads and
 * stores the table, so concurrent misses cause one query. The clear methods empty the whole
 * buffer, and the next getter reloads it.
 */
using System.Linq.Expressions;
using System.Transactions;
using System.Data;
using System.Threading;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2DataAccess
{
    public class CManagerSettings
    {
        #region Email
        /// <summary>
        /// Private, so only this class can hold it; callers outside reach it only through
        /// ClearEmailSettingsBuffer(true).
        /// </summary>
        static Mutex emailSettingsMutex = new Mutex();

        public static ds2.EmailSettingsDataTable GetEmailSettings()
        {
            ds2.EmailSettingsDataTable rv = CAdminBuffer.EmailSettings.GetFromBuffer(0);
            if (rv == null)
            {
                emailSettingsMutex.WaitOne();
                try
                {
                    // Looked up again because another thread may have loaded the settings while
                    // this one waited.
                    rv = CAdminBuffer.EmailSettings.GetFromBuffer(0);
                    if (rv == null)
                    {
                        rv = FetchEmailSettings();
                        CAdminBuffer.EmailSettings.AddToBuffer(rv, 0);
                    }
                }
                finally
                {
                    emailSettingsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.ds2.EmailSettingsDataTable FetchEmailSettings()
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.EmailSettingsTableAdapter>())
            {
                var rv = adapter.GetData();

                return rv;
            }
        }

        /// <summary>
        /// Pass false only when the caller already holds the mutex. Clear() drops every key, not
        /// just 0.
        /// </summary>
        public static void ClearEmailSettingsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                emailSettingsMutex.WaitOne();
            }

            CAdminBuffer.EmailSettings.Clear();

            if (useMutex)
            {
                emailSettingsMutex.ReleaseMutex();
            }
        }
        #endregion

        #region SMSViaEmail
        static Mutex smsViaEmailSettingsMutex = new Mutex();

        /// <summary>
        /// Works like GetEmailSettings, with its own buffer and its own mutex.
        /// </summary>
        public static ds2.SMSViaEmailSettingsDataTable GetSMSViaEmailSettings()
        {
            ds2.SMSViaEmailSettingsDataTable rv = CAdminBuffer.SMSViaEmailSettings.GetFromBuffer(0);
            if (rv == null)
            {
                smsViaEmailSettingsMutex.WaitOne();
                try
                {
                    rv = CAdminBuffer.SMSViaEmailSettings.GetFromBuffer(0);
                    if (rv == null)
                    {
                        rv = FetchSMSViaEmailSettings();
                        CAdminBuffer.SMSViaEmailSettings.AddToBuffer(rv, 0);
                    }
                }
                finally
                {
                    smsViaEmailSettingsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.ds2.SMSViaEmailSettingsDataTable FetchSMSViaEmailSettings()
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SMSViaEmailSettingsTableAdapter>())
            {
                var rv = adapter.GetData();

                return rv;
            }
        }

        public static void ClearSMSViaEmailSettingsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                smsViaEmailSettingsMutex.WaitOne();
            }

            CAdminBuffer.SMSViaEmailSettings.Clear();

            if (useMutex)
            {
                smsViaEmailSettingsMutex.ReleaseMutex();
            }
        }
        #endregion

    }
}
