/*
 * Runs the helper program eXPorter2ExcelInstMdb32.exe as a separate process to create, update,
 * query and delete Excel instance records. Each public method builds a command line from an ECmd
 * number and quoted arguments. Execute runs the program, under the session's stored impersonation
 * if there is one, and reads all of its standard output. The first output line must be "OK"; any
 * other output is raised as an exception. Integer lists cross the boundary as ';'-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Security;
using System.Reflection;

namespace eXPorter2OfficeServer.helpers
{
    class ExcelInstanceRepoProxy
    {
        /// <summary>
        /// Only the file name is fixed; its folder is resolved from where the running assembly was
        /// loaded.
        /// </summary>
        private static readonly string exeFilename = "eXPorter2ExcelInstMdb32.exe";

        private string exeFilePath;

        public ExcelInstanceRepoProxy()
        {
            this.exeFilePath = GetExeFilePath();
        }

        /// <summary>
        /// Strips the "file:" scheme prefix from the assembly's CodeBase folder. It then picks
        /// either that folder or an App_Data folder under its parent.
        /// </summary>
        private string GetExeFilePath()
        {
            string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            // The Windows form is checked first: "file:\" is six characters, so Substring(6) also
            // drops the backslash.
            if (directoryName.StartsWith(@"file:\"))
            {
                directoryName = directoryName.Substring(6);
            }
            else if (directoryName.StartsWith("file:"))
            {
                // Mono keeps the root slash: "file:/site/bin".
                directoryName = directoryName.Substring(5);
            }

            bool binFolder = Path.GetDirectoryName(directoryName).ToLower() == "bin";

            if (!binFolder)
            {
                directoryName = Directory.GetParent(directoryName).ToString();
            }

            // The separator is added here so that both path forms below can simply append the
            // remaining parts.
            if (!directoryName.EndsWith(@"\"))
            {
                directoryName += @"\";
            }

            string path = binFolder ? directoryName + exeFilename : directoryName + @"App_Data\" + exeFilename;
            return path;
        }

        /// <summary>
        /// Returns false with all three outs null when the session holds no impersonation details.
        /// Otherwise it copies them and returns true.
        /// </summary>
        private bool GetImpersonationDetails(out string domain, out string username, out string password)
        {
            bool impersonationPresent = false;
            domain = null;
            username = null;
            password = null;

            eXPorter2Utils.ImpersonationStoredInSession impersonationDetails = eXPorter2Utils.ImpersonationStoredInSession.Get();
            if (impersonationDetails != null)
            {
                domain = impersonationDetails.domain;
                username = impersonationDetails.username;
                password = impersonationDetails.password;
                impersonationPresent = true;
            }
            return impersonationPresent;
        }

        /// <summary>
        /// The numbers are passed as the first command-line argument, so they must match what the
        /// helper program expects.
        /// </summary>
        private enum ECmd
        {
            CreateExcelInstance = 1,
            CreateExcelInstanceDetails = 2,
            GetExcelPossiblePids = 3,
            DeleteExcelInstance = 4
        }

        /// <summary>
        /// Starts the helper and collects every output line until the end of the stream. It returns
        /// the lines after the leading "OK" line, so callers index the payload from 0.
        /// </summary>
        private List<String> Execute(string strParams)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = this.exeFilePath;
            processStartInfo.Arguments = strParams;
            // Output can only be redirected when shell execute is off, and it is read line by line
            // below.
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.CreateNoWindow = true;
            processStartInfo.ErrorDialog = false;

            string domain, username, password;
            bool impersonationPresent = GetImpersonationDetails(out domain, out username, out password);
            // When impersonation is stored, the helper runs under those credentials. The password
            // is copied one character at a time into a SecureString, as ProcessStartInfo requires.
            if (impersonationPresent)
            {
                processStartInfo.Domain = domain;
                processStartInfo.UserName = username;
                processStartInfo.Password = new SecureString();
                foreach (char ch in password.ToCharArray())
                {
                    processStartInfo.Password.AppendChar(ch);
                }
            }

            using (Process process = new Process())
            {
                process.StartInfo = processStartInfo;

                List<string> processOutputLines = new List<string>();

                process.Start();

                while (!process.StandardOutput.EndOfStream)
                {
                    string line = process.StandardOutput.ReadLine();
                    processOutputLines.Add(line);
                }

                if (processOutputLines.Count > 0)
                {
                    // The status line is removed so that the payload starts at index 0 for the
                    // callers below.
                    if (processOutputLines[0] == "OK")
                    {
                        processOutputLines.RemoveAt(0);
                        return processOutputLines;
                    }
                    else
                    {
                        // Any other first line is treated as an error text. All lines are joined
                        // into the exception message, so a caller's log shows the helper's full
                        // output.
                        StringBuilder output = new StringBuilder();
                        foreach (string line in processOutputLines)
                        {
                            output.AppendLine(line);
                        }
                        throw new Exception(output.ToString());
                    }
                }

                throw new Exception("No output from eXPorter2ExcelInstMdb32.exe");
            }
        }

        /// <summary>
        /// The reason and caption are quoted and escaped. The helper's first payload line is the
        /// new record id, and a non-numeric line makes Int32.Parse throw.
        /// </summary>
        public int CreateExcelInstance(string reason, string caption, int hwnd)
        {
            string strParams = String.Format("{0} \"{1}\" \"{2}\" {3}", (int)ECmd.CreateExcelInstance, EscapeDoubleQuotes(reason), EscapeDoubleQuotes(caption), hwnd);
            
            List<string> outputList = Execute(strParams);
            int id = Int32.Parse(outputList[0]);
            return id;
        }

        public void CreateExcelInstanceDetails(int excelInstanceId, List<int> possibleExcelPids, string errorMsg)
        {
            string possiblePidsStr = ListOfIntToString(possibleExcelPids);
            // A null pid list becomes an empty string, and a null errorMsg becomes "" through
            // EscapeDoubleQuotes.
            string strParams = String.Format("{0} {1} \"{2}\" \"{3}\"", (int)ECmd.CreateExcelInstanceDetails, excelInstanceId, EscapeDoubleQuotes(possiblePidsStr), EscapeDoubleQuotes(errorMsg));

            List<String> outputList = Execute(strParams);
        }

        /// <summary>
        /// The payload is read by position: caption, then hwnd, then the ';'-separated pid list.
        /// Fewer than three lines throws.
        /// </summary>
        public List<int> GetExcelPossiblePids(int excelInstanceId, out string caption, out int hwnd)
        {
            string strParams = String.Format("{0} {1}", (int)ECmd.GetExcelPossiblePids, excelInstanceId);

            List<string> outputList = Execute(strParams);
            caption = outputList[0];
            hwnd = Int32.Parse(outputList[1]);
            string possiblePidsStr = outputList[2];

            List<int> ret = StringToListOfInt(possiblePidsStr);
            return ret;
        }

        public void DeleteExcelInstance(int excelInstanceId)
        {
            string strParams = String.Format("{0} {1}", (int)ECmd.DeleteExcelInstance, excelInstanceId);

            List<string> outputList = Execute(strParams);
        }

        /// <summary>
        /// Escapes text for a double-quoted Windows command-line argument. Backslashes before a
        /// quote are doubled and the quote is escaped, so a\"b becomes a\\\"b. Null becomes an
        /// empty string.
        /// </summary>
        private string EscapeDoubleQuotes(string value)
        {
            value = value ?? "";
            value = Regex.Replace(value, "(\\\\*)\"", "$1$1\\\"");
            // Trailing backslashes are doubled so they do not escape the closing quote added by
            // the caller: C:\dir\ becomes C:\dir\\.
            value = Regex.Replace(value, "(\\\\+)$", "$1$1");
            return value;
        }

        private List<int> StringToListOfInt(string strList)
        {
            strList = strList ?? "";
            // Empty entries are dropped, so the trailing ';' that ListOfIntToString writes is
            // harmless: "12;34;" gives [12, 34]. A non-numeric entry throws.
            string[] integers = strList.Split(new char[] { ';'  }, StringSplitOptions.RemoveEmptyEntries);
            List<int> ret = new List<int>();
            foreach (string str in integers)
            {
                ret.Add(Int32.Parse(str));
            }
            return ret;
        }

        /// <summary>
        /// Every value is followed by ';', so [12, 34] becomes "12;34;". A null or empty list
        /// becomes "".
        /// </summary>
        private string ListOfIntToString(List<int> values)
        {
            string ret = "";
            if (values != null && values.Count > 0)
            {
                foreach (int value in values)
                {
                    ret += value + ";";
                }
            }
            return ret;
        }
    }
}
