using System;
using System.Net.NetworkInformation;
using eXPorter2Utils;

namespace eXPorter2OfficeServer
{
	class ErrorLog : CLogWriter
	{
        public static readonly string fileName = "log.txt";

		public ErrorLog() : base(fileName, null, new TimeSpan(OfficeServerConfiguration.LogTrimDelayHours, 0, 0), OfficeServerConfiguration.AppDirectory, OfficeServerConfiguration.MaxLogSizeKB, OfficeServerConfiguration.MaxLogFileCount)
        {

		}

        private void WriteLineImpersonated(string text)
        {
            using (new FakeImpersonator())
            {
                this.WriteLine(String.Format("[{0}] {1}\r\n----------", this.PrintFullDateTime(), text));    
            }
        }

		public void AddMessage(string text)
        {
            WriteLineImpersonated(text);
        }
			
		public void AddMessage(eXPorter2Common.MyError error)
        {
            WriteLineImpersonated(error.Print());
        }
    }
}
