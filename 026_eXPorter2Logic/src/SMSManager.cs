/*
 * Keeps one set of SMS-via-email settings: SMTP server details plus an extra optional password.
 * The SMTP username, the SMTP password and the extra password are encrypted with CryptUtil on save
 * and decrypted on load. Saving replaces the stored row and clearing deletes it; both then clear
 * the CManagerSettings buffer so the next load reads the table again. Validation reuses
 * SMTPManager.TestSMTPSettings, passing the phone number as the subject and putting the password
 * on the first line of the body.
 */
using eXPorter2Common;
using System.IO;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic
{
    public class SMSManager
    {
        static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("SMSManager", key);
        }

        /// <summary>
        /// A null argument does nothing; ClearSMSSettings is the way to delete the stored row.
        /// </summary>
        public static void SetSMSSettings(SMSSettings settings)
        {
            if (settings != null)
            {
                ApplySettings(settings);
            }
        }

        /// <summary>
        /// telNumber becomes the subject of the test mail, not a recipient; SMTPManager sends to
        /// settings.addressTo.
        /// </summary>
        public static string ValidateSMSSettings(SMSSettings settings, string telNumber)
        {
            if (settings != null)
            {
                string body = "The SMS settings are valid.";
                if (settings.password != null)
                {
                    // When a password is set, it goes on its own first line ahead of the fixed
                    // text. For example, a password of "1234" gives the body "1234\r\nThe SMS
                    // settings are valid.".
                    body = string.Format("{0}\r\n{1}", settings.password, body);
                }
                string result = SMTPManager.TestSMTPSettings(settings, telNumber, body);
                return result;
            }
            return GetResourceText("NoSMSSettings");
        }

        public static SMSSettings GetSMSSettings()
        {
            ds2.SMSViaEmailSettingsDataTable smsViaEmailSettingsDataTable = CManagerSettings.GetSMSViaEmailSettings();
            if (smsViaEmailSettingsDataTable.Rows.Count > 0)
            {
                // Only the first row is read, which matches the delete-then-insert write in
                // ApplySettings.
                ds2.SMSViaEmailSettingsRow smsViaEmailSettingsRow = smsViaEmailSettingsDataTable[0];
                CryptUtil cryptUtil = new CryptUtil();
                string smtpAddress = smsViaEmailSettingsRow.SmtpAddress;
                string smtpUsername = !smsViaEmailSettingsRow.IsSmtpUsernameNull() ? cryptUtil.ActualDecrypt(smsViaEmailSettingsRow.SmtpUsername) : null;
                string smtpPassword = !smsViaEmailSettingsRow.IsSmtpPasswordNull() ? cryptUtil.ActualDecrypt(smsViaEmailSettingsRow.SmtpPassword) : null;
                string addressFrom = smsViaEmailSettingsRow.AddressFrom;
                string addressTo = smsViaEmailSettingsRow.AddressTo;
                // The extra password column is nullable like the SMTP credentials and is decrypted
                // the same way.
                string password = !smsViaEmailSettingsRow.IsPasswordNull() ? cryptUtil.ActualDecrypt(smsViaEmailSettingsRow.Password) : null;
                int port = smsViaEmailSettingsRow.Port;
                bool ssl = smsViaEmailSettingsRow.SSL;
                SMSSettings smsSettings = new SMSSettings(addressFrom, smtpAddress, port, ssl, 
                    addressTo, password, smtpUsername, smtpPassword);
                return smsSettings;
            }
            // Null means no SMS settings have been saved.
            return null;
        }

        static void ApplySettings(SMSSettings settings)
        {
            using (eXPorter2DataSets.ds2TableAdapters.SMSViaEmailSettingsTableAdapter smsViaEmailSettingsTableAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SMSViaEmailSettingsTableAdapter>())
            {
                if (settings != null)
                {
                    CryptUtil cryptUtil = new CryptUtil();
                    string cryptSmtpUsername = settings.smtpUsername != null ? cryptUtil.ActualEncrypt(settings.smtpUsername) : null;
                    string cryptSmtpPassword = settings.smtpPassword != null ? cryptUtil.ActualEncrypt(settings.smtpPassword) : null;
                    string cryptPassword = settings.password != null ? cryptUtil.ActualEncrypt(settings.password) : null;
                    // The query takes its arguments in a different order from the SMSSettings
                    // constructor: the encrypted extra password comes right after addressTo,
                    // before the SMTP host.
                    smsViaEmailSettingsTableAdapter.DeleteAndInsertQuery(settings.addressFrom, settings.addressTo, cryptPassword, settings.smtpAddress, cryptSmtpUsername, cryptSmtpPassword, settings.port, settings.ssl);
                }
                else
                {
                    smsViaEmailSettingsTableAdapter.DeleteQuery();
                }
                // Clearing the cache after either branch makes GetSMSSettings read the changed
                // row.
                CManagerSettings.ClearSMSViaEmailSettingsBuffer(true);
            }
        }

        public static void ClearSMSSettings()
        {
            ApplySettings(null);
        }

    }
}
