using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Threading;

namespace eXPorter2Logic
{
	/// <summary>
	/// Sends mail right away, and queues failed non-test messages so a background thread can retry
	/// them.
	/// </summary>
	public class MailManager
	{
		// Maximum time to try to send an email before we cancel it:
		static readonly TimeSpan maxEmailInQueueTime = new TimeSpan(24, 0, 0);

		// Time to wait between tries to send the same email, and also
		// between tries to test arbitrary SMTP settings:
		public static readonly TimeSpan minTimeBetweenTries = new TimeSpan(0, 1, 0);

		private static string GetResourceText(string key)
		{
			return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("MailManager", key);
		}

		/// <summary>
		/// Must run only once, because starting the same Thread a second time throws.
		/// </summary>
		public static void OnAppStart()
		{
			mailThread.Name = "Mail Manager Thread";
			mailThread.IsBackground = true;
			mailThread.Start();
		}

		private static Thread mailThread = new Thread(MailThreadOnStart);
		private static MailDataList mailDataList = new MailDataList();

		private static void MailThreadOnStart()
		{
			do
			{
				MailData mailData = mailDataList.GetMailData();

				if (mailData != null)
				{
					string error = ActualSendMail(mailData);
					if (error != null)
					{
						// Retries continue for 24 hours after the first attempt. After that the
						// message is dropped without notice.
						if (DateTime.Now - mailData.startDateTime < maxEmailInQueueTime)
						{
							// Try to resend it later...
							mailDataList.AddMailData(mailData);
						}
						else
						{
							// Email has reached maximum time in queue.
							// Cancel it silently.
						}
					}
				}

				// Pauses between queue polls so that the loop does not spin.
				Thread.Sleep(500);

			} while (true);
		}

		// Low level method that actually sends the email:
		private static string ActualSendMail(MailData mailData)
		{
			using (new eXPorter2Configuration.Impersonator())
			{
				eXPorter2Utils.ErrorLog errLog = new eXPorter2Configuration.ErrorLog_Imp();

				try
				{
					errLog.AddMessage(string.Format("Email '{0}' sending...", mailData.msg.Subject));

					// Set before Send, so even a failed attempt starts the one-minute wait before
					// the next retry.
					mailData.lastTryTime = DateTime.Now;
					mailData.client.Send(mailData.msg);

					errLog.AddMessage(string.Format("Email '{0}' sent.", mailData.msg.Subject));
				}
				catch (Exception exc)
				{
					// Get here even for connectivity problems.
					errLog.AddMessage(string.Format("Error sending email '{0}': {1}", mailData.msg.Subject, exc.Message));

					return exc.Message;
				}

				return null;
			}
		}

		// Exported function that adds the email to the queue:
		public static string SendMail(SmtpClient client, MailMessage msg)
		{
			return SendMail(client, msg, false);
		}

		/// <summary>
		/// Test mail is never queued, so the user sees the SMTP error straight away.
		/// </summary>
		public static string SendMail(SmtpClient client, MailMessage msg, bool isTestMail)
		{
			// Make the object containing mail information:
			MailData mailData = new MailData(client, msg);

			// Send it to the SMTP server directly:
			string error = ActualSendMail(mailData);
			if (error == null)
			{
				// Successfully sent, nothing else to do..
				return null;
			}

			// Error sending email.
			if (isTestMail == true)
			{
				// Just return the error to warn user now. Do not enqueue.
				return string.Format(GetResourceText("TestMailError"), error);
			}
			else
			{
				// Enqueue it to be sent later:
				mailDataList.AddMailData(mailData);
				return string.Format(GetResourceText("AddedToQueue"), error);
			}
		}
	}

	/// <summary>
	/// A list of pending mails shared by request threads and the mail thread, with access guarded
	/// by a mutex.
	/// </summary>
	internal class MailDataList
	{
		private Mutex mutex = new Mutex();
		private List<MailData> list = new List<MailData>();

		// Public methods
		public void AddMailData(MailData mailData)
		{
			if (mailData != null)
			{
				mutex.WaitOne();
				{
					list.Add(mailData);
				}
				mutex.ReleaseMutex();
			}
		}

		public MailData GetMailData()
		{
			MailData mailData = null;

			mutex.WaitOne();
			{
				// Ask only those whose last try hasn't reached minTimeBetweenTries
				if (list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						MailData taken = list[i];

						// Takes the first message that has never been tried or was last tried more
						// than minTimeBetweenTries ago. Returns null if none is due.
						if (taken.lastTryTime == null || DateTime.Now - taken.lastTryTime.Value > MailManager.minTimeBetweenTries)
						{
							// Ok, this one is not in the "just retried" state, take and return it:
							list.RemoveAt(i);
							mailData = taken;
							break;
						}
						else
						{
							// Do nothing, next email in queue...
						}
					}
				}
			}
			mutex.ReleaseMutex();

			return mailData;
		}
	}

	internal class MailData
	{
		public SmtpClient client;
		public MailMessage msg;
		private DateTime _startDateTime;

		// Updated whenever a send attempt is made
		public DateTime? lastTryTime = null;

		// After constructor, lastTryTime is set to null.
		public MailData(SmtpClient client, MailMessage msg)
		{
			this.client = client;
			this.msg = msg;
			this._startDateTime = DateTime.Now;
		}

		// Read-only property...
		public DateTime startDateTime
		{
			get { return _startDateTime; }
		}
	}
}
