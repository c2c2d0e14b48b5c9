/*
 * Runs the user-defined process of an LP step inside an Impersonator scope. It does this either as
 * an external executable (RunExe) or as a method in a .NET library (RunDll). Both read the
 * configured process parameter rows and fill each one from the first paramList entry whose
 * sequence equals that row's position. Parameters with an extension filter are file parameters,
 * resolved to absolute paths through FolderManager. The result is NoData when the program or
 * library cannot be found, Failure on any exception, and Success otherwise. RunDll can attach a
 * file named by the method's return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Configuration;
using eXPorter2Common;
using System.Diagnostics;
using eXPorter2DataSets;
using System.IO;
using eXPorter2DataRepo.models;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Logic.lpExport
{
    public class RunCustomUserProcess
    {
        #region GetResourceText

        /// <summary>
        /// Resource strings are looked up under this class's name plus the key.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString(typeof(RunCustomUserProcess).Name, key);
        }

        #endregion GetResourceText

        #region Events

        private void OnProcessExit(object sender, EventArgs args)
        {
        }

        #endregion Events

        public CLPStepExportResult RunExe(ds1.ProcessRow drProcess, ds1.ProcessParamDataTable dtProcessParams, List<LPLineProcessParam> paramList)
        {
            using (new Impersonator())
            {
                string strFileName = drProcess.ProgramName;
                // A missing program yields a NoData result rather than a failure.
                if (!File.Exists(strFileName))
                    return new CLPStepExportResult_NoData(string.Format(GetResourceText("FileNotFound"), strFileName));

                string userParamsPart = string.Empty;
                // One argument is produced per process parameter row, in row order. The argument
                // takes the entry's value or, when that is null, its default value.
                if (dtProcessParams.Count > 0)
                {
                    //Build up a string with the arguments
                    for (int row = 0; row < dtProcessParams.Count; row++)
                    {
                        String paramValueStr = string.Empty;
                        foreach (LPLineProcessParam lpParam in paramList)
                        {
                            if (lpParam.data.sequence == row)
                            {
                                if (lpParam.data.value != null)
                                {
                                    // The program gets the file's path in the file system's own form (Mono's /).
                                    if (lpParam.data.extFilter != null && lpParam.data.extFilter.Trim().Length > 0)
                                        paramValueStr = Path.GetFullPath(FolderManager.GetAbsolutePath(lpParam.data.value));
                                    else paramValueStr = lpParam.data.value;
                                }
                                else paramValueStr = lpParam.data.defaultValue;
                                break;
                            }
                        }
                        // A row with no matching entry still produces an empty quoted argument, so
                        // later arguments keep their positions.
                        if (paramValueStr == null) paramValueStr = string.Empty;
                        //now quote the string using special consideration for \ and "
                        //If the string ends with one \ and is not quoted, then the argument as presented to the program will end with a quotation mark
                        //Escape that trailing \ too
                        if (paramValueStr.EndsWith(@"\") && !paramValueStr.EndsWith(@"\\")) paramValueStr += @"\";
                        // Example: say "hi" becomes say \"hi\", and after quoting, "say \"hi\"".
                        paramValueStr = paramValueStr.Replace("\"", "\\\"");
                        //To handle paramValueStr with spaces, the whole parameter must be quoted
                        paramValueStr = string.Format("\"{0}\"", paramValueStr);

                        // Arguments are joined with single spaces and no leading space.
                        if (userParamsPart.Length == 0) userParamsPart += paramValueStr;
                        else userParamsPart += " " + paramValueStr;
                    }
                }

                try
                {
                    ProcessStartInfo processStartInfo;
                    if (userParamsPart.Length > 0)
                        processStartInfo = new ProcessStartInfo(strFileName, userParamsPart);
                    else
                        processStartInfo = new ProcessStartInfo(strFileName);

                    // With UseShellExecute off, the file is started directly as a process, and no
                    // error dialog is shown if starting fails.
                    processStartInfo.UseShellExecute = false;
                    processStartInfo.ErrorDialog = false;
                    System.Diagnostics.Process aProcess = new System.Diagnostics.Process();
                    aProcess.StartInfo = processStartInfo;
                    aProcess.Start();
                    // The call blocks until the process ends. The exit code is not examined, so
                    // any exit is reported as success.
                    aProcess.WaitForExit();
                    return new CLPStepExportResult_Success(null, null, string.Format(GetResourceText("ProccessExecutionSuccess"), strFileName));
                }
                catch (Exception ex)
                {
                    return new CLPStepExportResult_Failure(null, null, ex.Message);
                }
            }
        }

        public CLPStepExportResult RunDll(ds1.ProcessRow drProcess, ds1.ProcessParamDataTable dtProcessParams, List<LPLineProcessParam> paramList)
        {
            using (new Impersonator())
            {
                String libFilename = drProcess.ProgramName;
                Assembly assem = null;
                Type type = null;
                Object obj = null;
                MethodInfo method = null;

                try
                {
                    // Three loading strategies run in order: by partial name, by file path, then
                    // by full assembly name. Each failure is swallowed, and the first assembly
                    // that loads is used.
                    try { assem = System.Reflection.Assembly.LoadWithPartialName(libFilename); }
                    catch { assem = null; }

                    if (assem == null)
                    {
                        try { assem = System.Reflection.Assembly.LoadFile(libFilename); }
                        catch { assem = null; }
                    }

                    if (assem == null)
                    {
                        try { assem = System.Reflection.Assembly.Load(libFilename); }
                        catch { assem = null; }
                    }

                    if (assem == null)
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("CouldNotLoadLibrary"), libFilename));

                    // The type name is the library file name without its extension plus ClassName.
                    // For example, C:\x\Tools.dll with Exporter gives Tools.Exporter. throwOnError
                    // is true and ignoreCase is true, so a missing type throws and ends as a
                    // Failure result.
                    type = assem.GetType(string.Format("{0}.{1}",
                        Path.GetFileNameWithoutExtension(drProcess.ProgramName), drProcess.ClassName), true, true);

                    // A constructor that takes a single BindingFlags argument is tried first. If
                    // that fails, the parameterless constructor is used.
                    try { obj = Activator.CreateInstance(type, new Object[] { System.Reflection.BindingFlags.InvokeMethod }); }
                    catch { obj = Activator.CreateInstance(type); }

                    // Only public methods are found. A null result is turned into an exception so
                    // that the step reports Failure with the NoFunction message.
                    method = type.GetMethod(drProcess.FuncName) ;

                    if (method == null) throw new Exception(string.Format(GetResourceText("NoFunction"), drProcess.FuncName));

                    int paramsActuallyNeeded = method.GetParameters().Length; //this need not == process.ProcessParam.Rows.Count
                    int processParamsCount = dtProcessParams.Count;
                    // The array is as long as the larger of the two counts. Example: a method with
                    // 3 parameters and 1 configured row receives the value followed by two empty
                    // strings. When rows outnumber the parameters, Invoke throws and the step
                    // fails.
                    int maxParams = Math.Max(paramsActuallyNeeded, processParamsCount);
                    object[] paramValues = new object[maxParams];

                    for (int row = 0; row < processParamsCount; row++)
                    {
                        string paramValueStr = string.Empty;
                        foreach (LPLineProcessParam lpParam in paramList)
                        {
                            if (lpParam.data.sequence == row)
                            {
                                if (lpParam.data.value != null)
                                {
                                    // Unlike RunExe, the path is neither normalised nor quoted,
                                    // because the values go straight into the method call as
                                    // strings.
                                    if (lpParam.data.extFilter != null && lpParam.data.extFilter.Trim().Length > 0)
                                        paramValueStr = FolderManager.GetAbsolutePath(lpParam.data.value);
                                    else paramValueStr = lpParam.data.value;
                                }
                                else paramValueStr = lpParam.data.defaultValue;
                                break;
                            }
                        }
                        paramValues[row] = paramValueStr;
                    }
                    if (paramsActuallyNeeded > processParamsCount)
                        for (int row = processParamsCount; row < paramsActuallyNeeded; row++) paramValues[row] = string.Empty;

                    object retVal = method.Invoke(obj, paramValues);
                    // When CreatesLink is set, the trimmed string form of the return value is
                    // treated as a file path. If that file exists, it is attached as the step's
                    // single export result. Otherwise a plain success is returned.
                    if (drProcess.CreatesLink)
                    {
                        if (retVal != null)
                        {
                            string strReturn = retVal.ToString().Trim();
                            if (strReturn.Length > 0)
                            {
                                if ((File.Exists(strReturn)))
                                {
                                    SingleExportResult_Success singleResult = SingleExportResult_Success.CreateForAbsFile(strReturn);
                                    var wholeExportResult = new List<SingleExportResult>();
                                    wholeExportResult.Add(singleResult);
                                    return new CLPStepExportResult_Success(null, wholeExportResult, string.Format(GetResourceText("ProcessExecSuccessAndResult"), libFilename, Path.GetFileName(strReturn)));
                                }
                            }
                        }
                    }
                    return new CLPStepExportResult_Success(null, null, string.Format(GetResourceText("ProccessExecutionSuccess"), libFilename));
                }
                catch (Exception ex)
                {
                    return new CLPStepExportResult_Failure(null, null, ex.Message);
                }
                finally
                {
                    assem = null;
                    type = null;
                    obj = null;
                    method = null;
                }
            }
        }
    }
}
