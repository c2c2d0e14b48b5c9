/*
 * Holds the settings of an e-mail step in a ParamStateEmail_data object: recipients, sender, SMTP
 * server, port and credentials, SSL and global-settings flags, subject, body and attachments.
 * Instances are built from individual values, from another instance, or around existing data.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateEmail
    {
        public eXPorter2Common.ParamStateEmail_data data = new eXPorter2Common.ParamStateEmail_data();

        /// <summary>
        /// The attachment list is stored as given, so later changes to the caller's list show up
        /// here.
        /// </summary>
        public ParamStateEmail(string toAddress, string ccAddress, string bccAddress, string fromAddress, string smtpAddress, bool changeSMTPSettings, string smtpUsername, string smtpPassword, List<string> attachmentList, string subject, string message, int smtpPort, bool useSSL, bool useGlobalSettings)
        {
            this.data.toAddress = toAddress;
            this.data.ccAddress = ccAddress;
            this.data.bccAddress = bccAddress;
            this.data.fromAddress = fromAddress;
            this.data.smtpAddress = smtpAddress;
            this.data.changeSMTPSettings = changeSMTPSettings;
            this.data.smtpUsername = smtpUsername;
            this.data.smtpPassword = smtpPassword;
            this.data.attachmentList = attachmentList;
            this.data.subject = subject;
            this.data.message = message;
            this.data.smtpPort = smtpPort;
            this.data.useSSL = useSSL;
            this.data.useGlobalSettings = useGlobalSettings;
        }

        /// <summary>
        /// Copies field by field into this instance's own data object. Only the attachment list
        /// gets a new List with the same entries, so adding or removing attachments on the copy
        /// leaves the original untouched; a null list stays null.
        /// </summary>
        public ParamStateEmail(ParamStateEmail orgParamState)
        {
            this.data.toAddress = orgParamState.data.toAddress;
            this.data.ccAddress = orgParamState.data.ccAddress;
            this.data.bccAddress = orgParamState.data.bccAddress;
            this.data.fromAddress = orgParamState.data.fromAddress;
            this.data.smtpAddress = orgParamState.data.smtpAddress;
            this.data.changeSMTPSettings = orgParamState.data.changeSMTPSettings;
            this.data.smtpUsername = orgParamState.data.smtpUsername;
            this.data.smtpPassword = orgParamState.data.smtpPassword;
            this.data.attachmentList = orgParamState.data.attachmentList != null ? new List<string>(orgParamState.data.attachmentList) : null;
            this.data.subject = orgParamState.data.subject;
            this.data.message = orgParamState.data.message;
            this.data.smtpPort = orgParamState.data.smtpPort;
            this.data.useSSL = orgParamState.data.useSSL;
            this.data.useGlobalSettings = orgParamState.data.useGlobalSettings;
        }

        /// <summary>
        /// Wraps the given data object without copying it; both references see the same settings.
        /// </summary>
        public ParamStateEmail(eXPorter2Common.ParamStateEmail_data data) 
        {
            this.data = data;
        }
    }
}
