/*
 * Health monitoring provider that answers every raised web event by transferring the current
 * request to the error page built for that event. It also offers a static helper that emails an
 * error report over SMTP. SendMail reads the stored email settings, builds a plain-text message
 * whose subject carries the app name and version, and sends it inside an impersonation scope. Any
 * failure comes back as a returned message rather than an exception.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.Net.Mail;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Web.Management;
using System.Net;
using eXPorter2Configuration;

namespace eXPorter2WebApplication {
    public class EmailEventProvider : WebEventProvider {
        public override void Initialize(string name, System.Collections.Specialized.NameValueCollection config) {
            // Before base.Initialize receives the collection, a default name and description are
            // filled in when they are empty.
            if (config == null) throw new System.ArgumentNullException("config");

            if (string.IsNullOrEmpty(name)) name = "EmailEventProvider";

            if (string.IsNullOrEmpty(config["description"])) {
                // Removing the key first ensures that an empty description is replaced rather than
                // getting a second value added to the same key.
                config.Remove("description");
                config.Add("description", "Email event provider");
            }

            base.Initialize(name, config);
        }

        /// <summary>
        /// Events are handled as they arrive and nothing is buffered, so there is nothing to flush.
        /// </summary>
        public override void Flush() {
        }

        public override void ProcessEvent(WebBaseEvent raisedEvent) {
            // Server.Transfer runs the error page inside the same request, so this relies on
            // HttpContext.Current being available when the event is raised.
            HttpContext.Current.Server.Transfer(ErrorPage.GetRedirectAddress(raisedEvent));
        }

        ///<summary>
        /// Returns an error message if one exists, or null if the mail was sent successfully.
        ///</summary>
        ///<param name="errorBody">The body text of the email notification to send.</param>
        public static string SendMail(string errorBody) {
            // When the settings are null, the method returns a message before any mail object is
            // built.
            EmailSettings emailSettings = EmailManager.GetEmailSettings();

            if (emailSettings == null) {
                return "No Email Settings.";
            }

            string from = emailSettings.addressFrom;
            string to = emailSettings.addressTo;
            string subject = string.Format("[{0} Exception Thrown] ver. {1}", Common.GetAppName(), InstallManager.appVersion);
            string mailServer = emailSettings.smtpAddress;
            int port = emailSettings.port;
            string username = emailSettings.smtpUsername;
            string password = emailSettings.smtpPassword;
            bool isSsl = emailSettings.ssl;

            try {
                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(from);
                mail.To.Add(new MailAddress(to));
                mail.Subject = subject;
                mail.Body = errorBody;
                mail.IsBodyHtml = false;
                mail.Priority = MailPriority.Normal;

                WebConfigurationManager.OpenWebConfiguration("~");

                SmtpClient smtpClient = new SmtpClient(mailServer, port);

                // Explicit credentials are set only when a username is configured. Otherwise the
                // client keeps its default credential behaviour.
                if (!String.IsNullOrEmpty(username)) {
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(username, password);
                }

                smtpClient.EnableSsl = isSsl;

                // Send runs inside the Impersonator scope, so the SMTP connection uses whatever
                // identity that scope sets up. The using block disposes the scope even if Send
                // throws.
                using (new eXPorter2Configuration.Impersonator()) {
                    // talk to your IIS about permissions to connect to smtp server
                    smtpClient.Send(mail);
                }

                // null signals success. The catch returns the exception text instead, for example
                // from a malformed address in MailAddress or a failed Send.
                return null;
            } catch (Exception e) {
                return e.Message;
            }
        }

        public override void Shutdown() {}
    }
}
