/*
 * Saves, loads, tests and clears one set of email settings kept in the EmailSettings table. Saving
 * encrypts the SMTP username and password with CryptUtil and then runs a delete-and-insert with
 * the new values. Loading reads the first row of the buffered table from CManagerSettings and
 * decrypts the same two fields. Both saving and clearing finish by clearing that buffer, so the
 * next load reads the table again. Validation sends a real test message through SMTPManager and
 * returns its result text.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic
{
    public class EmailManager
    {
        /// <summary>
        /// Looks up text in the "EmailManager" resource set; here it supplies the message returned
        /// when no settings object is passed.
        /// </summary>
        static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("EmailManager", key);
        }

        /// <summary>
        /// A null argument does nothing here; deleting the stored settings goes through
        /// ClearEmailSettings instead.
        /// </summary>
        public static void SetEmailSettings(EmailSettings settings)
        {
            if (settings != null)
            {
                ApplySettings(settings);
            }
        }

        public static string ValidateEmailSettings(EmailSettings settings)
        {
            if (settings != null)
            {
                // The subject combines the app name, the installed version and the local send
                // time, which lets a received test mail be matched to the attempt that sent it.
                string title = string.Format("[{0} Test Email] ver. {1} ({2})", Common.GetAppName(), InstallManager.appVersion, DateTime.Now);
                string body = "The email settings are valid.";
                string result = SMTPManager.TestSMTPSettings(settings, title, body);
                return result;
            }
            return GetResourceText("NoEmailSettings");
        }

        public static EmailSettings GetEmailSettings()
        {
            ds2.EmailSettingsDataTable emailSettingsDataTable = CManagerSettings.GetEmailSettings();
            if (emailSettingsDataTable.Rows.Count > 0)
            {
                // Only the first row is read, which matches the delete-then-insert write in
                // ApplySettings.
                ds2.EmailSettingsRow emailSettingsRow = emailSettingsDataTable[0];
                CryptUtil cryptUtil = new CryptUtil();
                string smtpAddress = emailSettingsRow.SmtpAddress;
                // Both credential columns are nullable; a null column stays null and is never
                // passed to the decryptor.
                string smtpUsername = !emailSettingsRow.IsSmtpUsernameNull() ? cryptUtil.ActualDecrypt(emailSettingsRow.SmtpUsername) : null;
                string smtpPassword = !emailSettingsRow.IsSmtpPasswordNull() ? cryptUtil.ActualDecrypt(emailSettingsRow.SmtpPassword) : null;
                string addressFrom = emailSettingsRow.AddressFrom;
                string addressTo = emailSettingsRow.AddressToList;
                int port = emailSettingsRow.Port;
                bool ssl = emailSettingsRow.SSL;
                EmailSettings emailSettings = new EmailSettings(addressFrom, smtpAddress, port, ssl,
                    addressTo, smtpUsername, smtpPassword);
                return emailSettings;
            }
            // Null means no settings have been saved.
            return null;
        }

        /// <summary>
        /// This is the shared write path: a non-null value replaces the stored row and null deletes
        /// it.
        /// </summary>
        static void ApplySettings(EmailSettings emailSettings)
        {
            using (eXPorter2DataSets.ds2TableAdapters.EmailSettingsTableAdapter emailSettingsTableAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.EmailSettingsTableAdapter>())
            {
                if (emailSettings != null)
                {
                    CryptUtil cryptUtil = new CryptUtil();
                    string cryptSmptpUsername = emailSettings.smtpUsername != null ? cryptUtil.ActualEncrypt(emailSettings.smtpUsername) : null;
                    string cryptSmtpPassword = emailSettings.smtpPassword != null ? cryptUtil.ActualEncrypt(emailSettings.smtpPassword) : null;
                    emailSettingsTableAdapter.DeleteAndInsertQuery(emailSettings.addressFrom, emailSettings.addressTo, emailSettings.smtpAddress, cryptSmptpUsername, cryptSmtpPassword, emailSettings.port, emailSettings.ssl);
                }
                else
                {
                    emailSettingsTableAdapter.DeleteQuery();
                }
                // Clearing the cached settings after either branch makes the next GetEmailSettings
                // read the table again instead of returning the old values.
                CManagerSettings.ClearEmailSettingsBuffer(true);
            }
        }

        /// <summary>
        /// Passing null selects the delete branch of ApplySettings.
        /// </summary>
        public static void ClearEmailSettings()
        {
            ApplySettings(null);
        }
    }
}
