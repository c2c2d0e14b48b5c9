/*
 * Represents an LP line that sends an email with optional attachments, persisted as sixteen
 * ordered string slots. LoadMailParamState also accepts shorter 11, 14 and 15-slot layouts,
 * filling the newer settings with defaults, while Save always writes the full 16-slot layout. When
 * the step uses global settings, the sender and SMTP values are replaced at load time with those
 * from EmailManager, so the loaded state and any later Save carry the global values. Attachment
 * paths feed GetInputRelFilePaths and are rewritten by UpdatePaths.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System;
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2Logic.lp
{
    public class LPLineProcessEmail : LPLineProcess
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public ParamStateEmail paramState;

        public LPLineProcessEmail(int idProcess, int? systemProcId, ParamStateEmail paramState)
            : base(idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessEmail(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int idProcess, int? systemProcId,
            ParamStateEmail paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, idProcess, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessEmail(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex, int? systemProcId,
            ParamStateEmail paramState) :
            base(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, systemProcId)
        {
            this.paramState = paramState;
        }

        public LPLineProcessEmail(ParamStateEmail paramState)
            : base((int)ELPLineProcessType.Email)
        {
            this.paramState = paramState;
        }

        /// <summary>
        /// Returns null when the stored slot count matches none of the accepted layouts.
        /// </summary>
        public static LPLineProcessEmail LoadMail(int idLPLine, string lpLineName, int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            ds1.ProcessRow drProcess)
        {
            var dtParams = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(idLPLine);
            ParamStateEmail paramState = LoadMailParamState(CreateParamArray(dtParams));
            if (paramState != null)
            {
                return new LPLineProcessEmail(idLPLine, lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex, drProcess.IDProcess, drProcess.SystemProcId, paramState);
            }
            return null;
        }

        /// <summary>
        /// SMTP port used when a saved row has fewer than 14 slots.
        /// </summary>
        public static readonly int defSmtpPort = 25;
        /// <summary>
        /// SSL setting used when a saved row has fewer than 14 slots.
        /// </summary>
        public static readonly bool defUseSSL = false;
		public static readonly bool defUseGlobalSettings = true;

        public static ParamStateEmail LoadMailParamState(string[] paramValues)
        {
            // Layouts: 11 slots have no port, SSL or global flag; 14 add them at slots 11 to 13;
            // 15 add an encrypted password at 14 and take one attachment from slot 8; 16 take a
            // CRLF-separated attachment list from slot 15. Any other count returns null.
            if (paramValues.Length == 11 || paramValues.Length == 14 ||
				paramValues.Length == 15 || paramValues.Length == 16)
            {
                var toAddress = paramValues[0];
                var ccAddress = paramValues[1];
                var bccAddress = paramValues[2];
                var fromAddress = paramValues[3];
                var smtpAddress = paramValues[4];
                var smtpUseCredentials = paramValues[5] == "1";
				var smtpUsername = paramValues[6];
                var subject = paramValues[9];
                var message = paramValues[10];

                // int.Parse throws if slot 11 is not an integer. For an 11-slot row the port is
                // 25, SSL is off and global settings are off.
                int smtpPort = paramValues.Length >= 14 ? int.Parse(paramValues[11]) : defSmtpPort;
                bool useSSL = paramValues.Length >= 14 ? (paramValues[12] == "1") : defUseSSL;
		        bool useGlobalSettings = paramValues.Length >= 14 ? (paramValues[13] == "1") : false;

                string smtpPassword;
                // From 15 slots on, the password is read encrypted from slot 14 and decrypted when
                // non-empty; shorter rows hold it as plain text in slot 7.
                if (paramValues.Length >= 15 )
                {
                    smtpPassword = paramValues[14];
                    if (smtpPassword != null && smtpPassword.Length > 0)
                    {
                        smtpPassword = eXPorter2Utils.CryptUtil.Decrypt(smtpPassword);
                    }
                }
                else
                {
                    smtpPassword = paramValues[7];
                }

                // Rows of 14 slots or fewer leave this list empty.
                List<string> attachmentList = new List<string>();
                
				if (paramValues.Length == 15)
				{
                    attachmentList.Add(paramValues[8]);
                } 
				else if (paramValues.Length > 15)
				{
                    // Example: "a.xlsx\r\nb.pdf\r\n" gives a.xlsx and b.pdf; the trailing
                    // separator Save adds produces no empty entry.
                    string[] attachments = (paramValues[15] ?? "").Split(new string[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
                    attachmentList.AddRange(attachments);
                }

                // Recipients, subject, message and attachments stay per step; only sender and SMTP
                // values are overridden, and only when settings can be loaded.
                if (useGlobalSettings)
				{
                    EmailSettings settings = EmailManager.GetEmailSettings();
                    if (settings != null)
                    {
                        fromAddress = settings.addressFrom;
                        smtpAddress = settings.smtpAddress;
                        smtpUseCredentials = settings.smtpUseCredentials;
                        smtpUsername = settings.smtpUsername;
                        smtpPassword = settings.smtpPassword;
                        smtpPort = settings.port;
                        useSSL = settings.ssl;
                    }
                }
	
                var paramStateEmail = new ParamStateEmail(toAddress, ccAddress, bccAddress, fromAddress, smtpAddress, smtpUseCredentials, smtpUsername, smtpPassword,
                    attachmentList, subject, message, smtpPort, useSSL, useGlobalSettings);
                return paramStateEmail;
            }
            return null;
        }

        public override void Save(string lpName)
        {
            // Throws before anything is written, so no line is saved without its parameter rows.
            if (paramState == null)
            {
                throw new Exception("LP Step 'Send mail' params are invalid.");
            }
            int idLPLine = SaveLPLine(lpName, ELPLineType.System);
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcTableAdapter>())
            {
                taAdapter.InsertQuery(idLPLine, idProcess);
            }
            using (var taAdapter = eXPorter2DataAccess.AdapterManager.Create<ds1TableAdapters.LPLineParamSystemProcParamsTableAdapter>())
            {
                // Each attachment is followed by CRLF, the separator LoadMailParamState splits on;
                // a null or empty list saves an empty string.
                string attachmentsStr = "";
                if (paramState.data.attachmentList != null)
                {
                    foreach (string attachment in paramState.data.attachmentList)
                    {
                        attachmentsStr += attachment;
                        attachmentsStr += "\r\n";
                    }
                }

                // Slot order must match the 16-slot layout read by LoadMailParamState; null text
                // fields are saved as empty strings.
                taAdapter.InsertQuery(idLPLine, 0, paramState.data.toAddress);
                taAdapter.InsertQuery(idLPLine, 1, paramState.data.ccAddress != null ? paramState.data.ccAddress : string.Empty);
                taAdapter.InsertQuery(idLPLine, 2, paramState.data.bccAddress != null ? paramState.data.bccAddress : string.Empty);
                taAdapter.InsertQuery(idLPLine, 3, paramState.data.fromAddress);
                taAdapter.InsertQuery(idLPLine, 4, paramState.data.smtpAddress);
                // This flag is read back into smtpUseCredentials.
                taAdapter.InsertQuery(idLPLine, 5, paramState.data.changeSMTPSettings ? "1" : "0");
                taAdapter.InsertQuery(idLPLine, 6, paramState.data.smtpUsername != null ? paramState.data.smtpUsername : string.Empty);
                taAdapter.InsertQuery(idLPLine, 7, string.Empty); // deprecated
                taAdapter.InsertQuery(idLPLine, 8, string.Empty); // deprecated
                taAdapter.InsertQuery(idLPLine, 9, paramState.data.subject != null ? paramState.data.subject : string.Empty); 
                taAdapter.InsertQuery(idLPLine, 10, paramState.data.message != null ? paramState.data.message : string.Empty);
                // Stored as text and parsed back with int.Parse.
                taAdapter.InsertQuery(idLPLine, 11, paramState.data.smtpPort.ToString());
                taAdapter.InsertQuery(idLPLine, 12, paramState.data.useSSL ? "1" : "0");
				taAdapter.InsertQuery(idLPLine, 13, paramState.data.useGlobalSettings ? "1" : "0");
                // Encrypted here; LoadMailParamState decrypts slot 14 when it is non-empty.
                taAdapter.InsertQuery(idLPLine, 14, paramState.data.smtpPassword != null ? eXPorter2Utils.CryptUtil.Encrypt(paramState.data.smtpPassword) : string.Empty);
                taAdapter.InsertQuery(idLPLine, 15, attachmentsStr);
            }
        }

        public override string LPLineType
        {
            get {return GetResourceText("SystemProcess"); }
        }

        public override string PrintTitle()
        {
            return string.Format("Sending an email titled '{0}'.", paramState.data.subject);
        }

        /// <summary>
        /// Returns a new list, so callers changing it leave attachmentList untouched; returns null
        /// when there are no attachments.
        /// </summary>
        public override List<string> GetInputRelFilePaths()
        {
            if (paramState.data.attachmentList != null && paramState.data.attachmentList.Count > 0)
            {
                // copy by value...
                return new List<string>(paramState.data.attachmentList);
            }
            return null;
        }

        public override void UpdatePaths(string username)
        {
            // Rewrites each non-empty attachment path in place for the given user; empty entries
            // stay as they are.
            if (paramState.data.attachmentList != null && paramState.data.attachmentList.Count > 0)
            {
                for (int i = 0; i < paramState.data.attachmentList.Count; i++)
                {
                    var attachment = paramState.data.attachmentList[i];
                    if (!string.IsNullOrEmpty(attachment))
                    {
                        attachment = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(attachment, username);
                        paramState.data.attachmentList[i] = attachment;
                    }
                }
            }
        }

    }
}
