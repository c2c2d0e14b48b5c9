/*
 * Lists installed printers, reads the default printer and sets a new default through the Windows
 * Management Instrumentation Win32_Printer class.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Printing;
using System.Management;

namespace eXPorter2Utils
{
    public class PrinterUtils
    {
        public static List<string> GetPrinterNames()
        {
            List<string> printerNames = new List<string>();
            foreach (string prn in PrinterSettings.InstalledPrinters)
            {
                printerNames.Add(prn);
            }
            // Sorted alphabetically for display, independent of installation order.
            printerNames.Sort();
            return printerNames;
        }

        public static string GetDefaultPrinterName() 
        {
            PrintDocument pd = new PrintDocument();
            // A new PrintDocument starts with the system default printer selected.
            return pd.PrinterSettings.PrinterName;
        }

        public static bool SetDefaultPrinter(string printerName)
        {
            try
            {
                int resultCode = 0;
                // Backslashes and single quotes are escaped for the quoted DeviceId in the WMI
                // object path, so a name \\srv\lab is passed as \\\\srv\\lab.
                string escapedName = printerName.Replace("\\", "\\\\").Replace("'", "\\'");
                string operand = "win32_printer.DeviceId='" + escapedName + "'";
                using (ManagementObject printer = new ManagementObject(operand))
                {
                    ManagementBaseObject result = printer.InvokeMethod("SetDefaultPrinter", null, null);
                    resultCode = (int)((uint)result.Properties["ReturnValue"].Value);
                }
                // Success only when SetDefaultPrinter returns 0; any exception, such as an unknown
                // printer, also gives false.
                return resultCode == 0;
            }
            catch 
            {
                return false;
            }
        }
    }
}
