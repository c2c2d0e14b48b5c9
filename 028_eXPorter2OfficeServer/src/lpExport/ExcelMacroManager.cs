using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using eXPorter2OfficeServer.helpers;
using eXPorter2OfficeServer.lpExport;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.Vbe.Interop;



namespace eXPorter2OfficeServer.lpExport
{
    public class ExcelMacroManager
    {
        // El VBOM suele estar restringido por seguridad, con lo que no se pueden sacar los macros.
        // Para permitirlo, se habilita en el registro.
        private static void ModifyExcelMacroSecuritySettings()
        {
            string[] versions = new[] { "15.0", "14.0", "12.0", "11.0" };

            foreach (var version in versions)
            {
                var registryKeyName = string.Format("Software\\Microsoft\\Office\\14.0\\Excel\\Security",version);

                using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(registryKeyName, true))
                {
                    if (registryKey != null)
                    {
                        if ((int) registryKey.GetValue("AccessVBOM", 0) != 1)
                        {
                            registryKey.SetValue("AccessVBOM", 1);
                        }

                        if ((int) registryKey.GetValue("VBAWarnings", 0) != 1)
                        {
                            registryKey.SetValue("VBAWarnings", 1);
                        }

                        registryKey.Close();
                    }
                }
            }
        }

        public void RunExcelMacro(string filePath, string macroName)
        {
            using (new FakeImpersonator())
            {
                try
                {
                    ModifyExcelMacroSecuritySettings();
                }
                catch
                {}


                ExcelInstanceInfo excelInstance = null;
                Workbooks workbooks = null;
                Workbook workbook = null;
                MessageFilter mf = null;
                ExcelCultureInfoUtils currentCultureUtils = null;

                try
                {

                    int killedProcessID;
                    var fileDescription =
                        String.Format("Run Excel macro. Macro name: {0}, filepath: {1}", macroName, filePath);
                    excelInstance = ExcelOpener.OpenExcel(fileDescription, false, out killedProcessID, out mf, out currentCultureUtils, true, true);

                    workbooks = excelInstance.oExcel.Workbooks;
                    workbook = workbooks.Open(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                              Type.Missing, Type.Missing, Type.Missing, true);

                    excelInstance.oExcel.Run(macroName);

                    var tempPathSave = TempUtils.GetTemporaryFilePath(false, null, ".xlsm");
                    workbook.SaveAs(tempPathSave, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled, AccessMode: XlSaveAsAccessMode.xlExclusive);
                    workbook.Close();

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    File.Move(tempPathSave, filePath);
                }
                finally
                {
                    if (workbook != null)
                    {
                        try{ workbook.Close(false); } catch{}
                        try{ Marshal.ReleaseComObject(workbook); workbook = null; } catch{}    
                    }
                    
                    if (workbooks != null)
                    {
                        try{ Marshal.ReleaseComObject(workbooks); workbooks = null; } catch{}    
                    }
                    
                    if (excelInstance != null && excelInstance.oExcel != null)
                    {
                        try{ excelInstance.oExcel.IgnoreRemoteRequests = false; } catch{}
                        try{ excelInstance.oExcel.Quit(); } catch{}
                        try{ Marshal.ReleaseComObject(excelInstance.oExcel); excelInstance.oExcel = null; } catch{}    
                    }

                    

                    if (currentCultureUtils != null)
                    {
                        currentCultureUtils.Dispose();
                        currentCultureUtils = null;
                    }
                    
                    if (mf != null)
                    {
                        mf.Dispose();
                        mf = null;
                    }

                    // matar el proceso por si hubiera quedado colgado
                    ExcelKiller.Kill(excelInstance);
                }
            }
        }
        
        public List<string> GetExcelMacros(string fileName)
        {
            using (new FakeImpersonator())
            {
                try
                {
                    ModifyExcelMacroSecuritySettings();
                }
                catch
                {}

                ExcelInstanceInfo excelInstance = null;
                Workbook workbook = null;
                List<string> macroList = new List<string>();
                MessageFilter mf = null;
                ExcelCultureInfoUtils currentCultureUtils = null;

                try
                {

                    int killedProcessID;
                    var fileDescription = String.Format("Get Excel macros from file: {0}", fileName);
                    excelInstance = ExcelOpener.OpenExcel(fileDescription, false, out killedProcessID, out mf, out currentCultureUtils);

                    workbook = excelInstance.oExcel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                              Type.Missing, Type.Missing, Type.Missing, true);
                    
                    foreach (VBComponent vbc in workbook.VBProject.VBComponents)
                    {
                        for (int i = 1; i <= vbc.CodeModule.CountOfLines; i++)
                        {
                            string linea = vbc.CodeModule.get_Lines(i, 1);

                            linea = linea.Trim();

                            if (linea.StartsWith("Sub", StringComparison.InvariantCultureIgnoreCase) ||
                                linea.StartsWith("Public Sub", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // sería una línea de "SUB nombremacro(...)" que si es el caso la pongo en la lista desechando lo que hay después del "(".

                                int p1 = linea.IndexOf("Sub");
                                if (p1 >= 0)
                                {
                                    int p2 = linea.IndexOf("(");

                                    string nombre = linea.Substring(p1 + 3 + 1, p2 - p1 - 3 - 1);

                                    macroList.Add(nombre);
                                }
                            }
                        }
                    }

                    return macroList;
                }
                finally
                {
                    if (workbook != null)
                    {
                        try{ workbook.Close(false); } catch{}
                        try{ Marshal.ReleaseComObject(workbook); workbook = null; } catch{}    
                    }

                    if (excelInstance != null && excelInstance.oExcel != null)
                    {
                        try{ excelInstance.oExcel.IgnoreRemoteRequests = false; } catch{}
                        try{ excelInstance.oExcel.Quit(); } catch{}
                        try{ Marshal.ReleaseComObject(excelInstance.oExcel); excelInstance.oExcel = null; } catch{}    
                    }
                    
                    if (currentCultureUtils != null)
                    {
                        currentCultureUtils.Dispose();
                        currentCultureUtils = null;
                    }

                    if (mf != null)
                    {
                        mf.Dispose();
                        mf = null;
                    }

                    // matar el proceso por si hubiera quedado colgado
                    ExcelKiller.Kill(excelInstance);
                }
            }
        }
    }
}
