/*
 * SMTP settings for sending mail. EmailSettings and SMSSettings both inherit from it, and
 * SMSSettings adds its own password. The base constructors decide whether credentials are used:
 * only the seven-argument form can turn smtpUseCredentials on, and only when a username is given.
 */
using System;

using System.Runtime.Serialization;                // for DataMember

namespace eXPorter2Common
{
    [System.Serializable]
    [DataContract]
    public class EmailSettings : SMTPSettings
    {
        public EmailSettings()
        {
            // The parameterless constructor fills addressTo with a fixed default recipient. The
            // other fields keep the base defaults of port 25 and ssl on.
            base.addressTo = "recipient@mail.example";
        }
        public EmailSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo) :
            base(addressFrom, smtpAddress, port, ssl, addressTo)
        { }

        public EmailSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo,
            string smtpUsername,
            string smtpPassword) :
            base(addressFrom, smtpAddress, port, ssl, addressTo, smtpUsername, smtpPassword)
        { }
    }

    [System.Serializable]
    [DataContract]
    public class SMSSettings : SMTPSettings
    {
        /// <summary>
        /// This is separate from smtpPassword. It is stored next to the SMTP login and is never
        /// used to decide smtpUseCredentials.
        /// </summary>
        public string password;
        public SMSSettings()
        { }

        public SMSSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo,
            string password) :
            base(addressFrom, smtpAddress, port, ssl, addressTo)
        {
            this.password = password;
        }

        public SMSSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo,
            string password,
            string smtpUsername,
            string smtpPassword) :
            base(addressFrom, smtpAddress, port, ssl, addressTo, smtpUsername, smtpPassword)
        {
            this.password = password;
        }
    }

    [System.Serializable]
    [DataContract]
    public abstract class SMTPSettings
    {
        /// <summary>
        /// Object initializers give these defaults to instances built with the parameterless
        /// constructor: null addresses, no credentials, port 25 and ssl true.
        /// </summary>
        public string addressFrom = null;
        public string smtpAddress = null;        
        public bool smtpUseCredentials = false;
        public string smtpUsername = null;
        public string smtpPassword = null;

        public int port = 25;
        public bool ssl = true;
        public string addressTo = null;

        public SMTPSettings()
        {
        }

        public SMTPSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo)
        {
            this.addressFrom = addressFrom;
            this.smtpAddress = smtpAddress;
            this.port = port;
            this.ssl = ssl;
            this.addressTo = addressTo;
            // The five-argument form always clears the credentials, even if field initializers set
            // them earlier.
            smtpUseCredentials = false;
            smtpUsername = null;
            smtpPassword = null;
        }

        public SMTPSettings(
            string addressFrom,
            string smtpAddress,
            int port,
            bool ssl,
            string addressTo,
            string smtpUsername,
            string smtpPassword)
        {
            this.addressFrom = addressFrom;
            this.smtpAddress = smtpAddress;
            this.port = port;
            this.ssl = ssl;
            this.addressTo = addressTo;

            // Only a non-null username turns credentials on. An empty string still counts, so ""
            // gives smtpUseCredentials true. The password is copied as given and may be null.
            if (smtpUsername != null)
            {
                this.smtpUseCredentials = true;
                this.smtpUsername = smtpUsername;
                this.smtpPassword = smtpPassword;
            }
            else
                this.smtpUseCredentials = false;
        }
    }
}
