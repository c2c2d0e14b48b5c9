/*
 * Sends one plain-text, low-priority test message using the given settings and returns the result
 * string from MailManager. If building the message or the client throws, it returns the exception
 * message instead. Credentials are attached only when a username is set.
 */
using System;
using System.Linq;
using eXPorter2Common;
using System.Net;
using System.Web.Mail;
using System.Net.Mail;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    class SMTPManager
    {
        public static string TestSMTPSettings(SMTPSettings settings, string title, string body)
        {
            string from = settings.addressFrom;
            string to = settings.addressTo;
            string smtpAddress = settings.smtpAddress;
            int port = settings.port;
            string username = settings.smtpUsername;
            string password = settings.smtpPassword;
            bool ssl = settings.ssl;
            try
            {
                System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
                // A malformed sender or recipient address throws here and ends in the catch below,
                // so the caller gets the exception text rather than a send result.
                email.From = new MailAddress(from);
                email.To.Add(new MailAddress(to));
                email.Subject = title;
                email.Body = body;
                email.IsBodyHtml = false;
                email.Priority = System.Net.Mail.MailPriority.Low;

                SmtpClient smtpClient = new SmtpClient(smtpAddress, port);
                // With a null or empty username, no credentials are set, so the stored password is
                // not used.
                if (!string.IsNullOrEmpty(username))
                {
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(username, password);
                }
                smtpClient.EnableSsl = ssl;
                string result = MailManager.SendMail(smtpClient, email, true);
                return result;
            }
            catch (Exception e)
            {
                // A failure comes back as plain message text, through the same string return as a
                // send result.
                return e.Message;
            }
        }
    }
}
