using System;
using System.Configuration;
using System.IO;
using System.Threading;
using eXPorter2OfficeServer;

namespace eXPorter2OfficeServerHost
{
	/// <summary>
	/// Starts the Office server: eXPorter2OfficeServerHost.exe [port [appDirectory]], each
	/// argument overriding its appSettings entry. Runs until the process is ended.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string port = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"];
			string appDirectory = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["AppDirectory"];
			if (String.IsNullOrEmpty(appDirectory))
			{
				appDirectory = AppDomain.CurrentDomain.BaseDirectory;
			}
			// The server joins paths to the folder as Windows gives it, ending in a backslash (its temporary
			// files, App_Data\Temp, and the relative paths the clients get back start from there).
			appDirectory = appDirectory.TrimEnd('/', '\\') + "\\";

			OfficeServer.Start(appDirectory, int.Parse(String.IsNullOrEmpty(port) ? "8095" : port));
			Console.WriteLine("Office server listening on port {0}.", port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
