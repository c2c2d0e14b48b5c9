/*
 * Runs one database operation per invocation and reports the result on standard output for a
 * calling process. The first argument picks the operation by number, and the remaining arguments
 * are that operation's inputs. A successful run prints "OK" followed by any result lines, while an
 * exception prints only its message. The repository is built before the operation code is checked,
 * so even an unrecognized code creates the database from its template, then prints nothing.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;

namespace eXPorter2ExcelInstMdb
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Missing or non-numeric arguments throw here or in the branches below, and the
                // catch prints the exception message in place of "OK".
                int operation = int.Parse(args[0]); //1 = CreateExcelInstance, 2 = CreateExcelInstanceDetails,  3 = GetExcelPossiblePids, 4 = DeleteExcelInstance
                ExcelInstanceRepo repo = new ExcelInstanceRepo();
                if (operation == 1)
                {
                    string reason = args[1];
                    string caption = args[2];
                    int hwnd = int.Parse(args[3]);

                    // OUTPUT: ID
                    int id = repo.CreateExcelInstance(reason, caption, hwnd);
                    ConsoleWriteLine("OK");
                    // The new identity goes on the line after "OK", so the caller can pass it back
                    // as the instance id for operations 2 to 4.
                    ConsoleWriteLine(id.ToString());
                }
                else if (operation == 2)
                {
                    int excelInstanceId = int.Parse(args[1]);
                    // INPUT: ID
                    string strPids = args[2];
                    // The error message is optional; when it is absent it is null, and the
                    // repository stores it as an empty string.
                    string errorMsg = args.Length > 3 ? args[3] : null;

                    // INPUT CONVERSION/PROCESSING
                    List<int> pidsList = ExcelInstanceRepo.StringToListOfInt(strPids);

                    // PROCESSING
                    repo.CreateExcelInstanceDetails(excelInstanceId, pidsList, errorMsg);
                    ConsoleWriteLine("OK");
                }
                else if (operation == 3)
                {
                    int excelInstanceId = int.Parse(args[1]);

                    // BY REF
                    // OUTPUTS: caption, hwnd
                    string caption;
                    int hwnd;

                    // OTHER OUTPUT: pidsList
                    List<int> pidsList = repo.GetExcelPossiblePids(excelInstanceId, out caption, out hwnd);

                    // OUTPUT CONVERSION/PROCESSING
                    string strPids = ExcelInstanceRepo.ListOfIntToString(pidsList);

                    // OUTPUTS: caption, hwnd, possiblePids
                    ConsoleWriteLine("OK");
                    // Output order is OK, caption, hwnd, then pids such as "101;202;", one per
                    // line.
                    ConsoleWriteLine(caption);
                    ConsoleWriteLine(hwnd.ToString());
                    ConsoleWriteLine(strPids);
                }
                else if(operation == 4)
                {
                    int excelInstanceId = int.Parse(args[1]);

                    // PROCESSING
                    repo.DeleteExcelInstance(excelInstanceId);
                    ConsoleWriteLine("OK");
                }
            }
            catch (Exception ex)
            {
                // Falls back to a fixed text, so a failure does not print an empty line.
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    ConsoleWriteLine(ex.Message);
                }
                else
                {
                    ConsoleWriteLine("Error.");
                }
            }
        }

        private static void ConsoleWriteLine(string line)
        {
            Console.WriteLine(line);
        }
    }
}
