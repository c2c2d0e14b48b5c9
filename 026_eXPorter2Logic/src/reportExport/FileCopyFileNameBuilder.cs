/*
 * Fills in the file-copy name for the Excel, text, CSV and XML export options by expanding a name
 * formula. Bracketed variable identifiers in the formula are replaced by each variable's
 * single-value SQL rendering. Slashes are then stripped, and the result is stored as an
 * EPOutputFileCopy in that format's destination folder. The two entry points differ only in where
 * variables come from: the current report's runtime variables or a supplied runtime list, each
 * followed by the report owner's predefined variables. Variables are fetched at most once per
 * builder and reused for every format.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic.variables;
using eXPorter2Common;
using System.Text.RegularExpressions;
using eXPorter2DataAccess;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.reportExport
{
    public class FileCopyFileNameBuilder
    {
        /// <summary>
        /// The options object is changed in place; the builder returns nothing.
        /// </summary>
        private EPExportOptions exportOptions;
        private IVarFetcher varFetcher;

        /// <summary>
        /// The flag and list cache the fetcher's result for the builder's lifetime, so
        /// GetAllVariables runs at most once even when several formats have formulas.
        /// </summary>
        private bool _varsFetched = false;
        private List<CVariable> _variables;

        private FileCopyFileNameBuilder(EPExportOptions exportOptions, IVarFetcher varFetcher)
        {
            this.exportOptions = exportOptions;
            this.varFetcher = varFetcher;
        }

        /// <summary>
        /// Null options are ignored.
        /// </summary>
        public static void GenCopyFileNames(EPExportOptions exportOptions)
        {
            if(exportOptions!=null)
            {
                FileCopyFileNameBuilder obj = new FileCopyFileNameBuilder(exportOptions, new VarFetcherCurrentReport());
                obj.Work();
            }
        }

        public static void GenCopyFileNamesLP(EPExportOptions exportOptions, List<CVariableRuntime> runVarList)
        {
            if (exportOptions != null)
            {
                FileCopyFileNameBuilder obj = new FileCopyFileNameBuilder(exportOptions, new VarFetcherLP(runVarList));
                obj.Work();
            }
        }

        private List<CVariable> GetVariables()
        {
            if(!_varsFetched)
            {
                _variables = varFetcher.GetAllVariables();
                _varsFetched = true;
            }

            return _variables;
        }


        private void Work()
        {
            // Only formats with options and a non-empty formula get a copy name. Access and HTML
            // options are never touched here, and a format without a formula keeps whatever
            // fileCopy it already had.
            if (exportOptions.excelOptions != null && !string.IsNullOrEmpty(exportOptions.excelOptions.outputFileCopyFormula))
            {
                string name_noSlashes = FillFormula(exportOptions.excelOptions.outputFileCopyFormula);
                exportOptions.excelOptions.fileCopy = new EPOutputFileCopy(exportOptions.excelOptions.destFolder, RemoveSlashesFromFilename(name_noSlashes));
            }

            if (exportOptions.textOptions != null && !string.IsNullOrEmpty(exportOptions.textOptions.outputFileCopyFormula))
            {
                string name_noSlashes = FillFormula(exportOptions.textOptions.outputFileCopyFormula);
                exportOptions.textOptions.fileCopy = new EPOutputFileCopy(exportOptions.textOptions.destFolder, RemoveSlashesFromFilename(name_noSlashes));
            }

            if (exportOptions.csvOptions != null && !string.IsNullOrEmpty(exportOptions.csvOptions.outputFileCopyFormula))
            {
                string name_noSlashes = FillFormula(exportOptions.csvOptions.outputFileCopyFormula);
                exportOptions.csvOptions.fileCopy = new EPOutputFileCopy(exportOptions.csvOptions.destFolder, RemoveSlashesFromFilename(name_noSlashes));
            }

            if (exportOptions.xmlOptions != null && !string.IsNullOrEmpty(exportOptions.xmlOptions.outputFileCopyFormula))
            {
                string name_noSlashes = FillFormula(exportOptions.xmlOptions.outputFileCopyFormula);
                exportOptions.xmlOptions.fileCopy = new EPOutputFileCopy(exportOptions.xmlOptions.destFolder, RemoveSlashesFromFilename(name_noSlashes));
            }
        }

        private string FillFormula(string formula)
        {
            // Substitution settings and trim/case settings are built once per formula and shared
            // by all variables.
            SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();
            CTrimCase trimCaseSettings = new CTrimCase(false, true);

            List<CVariable> vars = this.GetVariables();

            foreach (CVariable var in vars)
            {
                // The placeholder is the variable's printed identifier in square brackets, for
                // example "[Region]".
                string variableFormat = string.Format("[{0}]", var.PrintIdentifier());

                // A runtime variable with more than one selected value gets no single-value
                // rendering, so its placeholder is replaced by an empty string.
                bool containsMany = false;
                CVariableRuntime runtimeVar = var as CVariableRuntime;
                if (runtimeVar != null)
                {
                    if (runtimeVar.SelectedValues !=null && runtimeVar.SelectedValues.Count > 1)
                    {
                        containsMany = true;
                    }
                }

                string sqlForVariableValue = null;
                if (!containsMany)
                {
                    sqlForVariableValue = var.ToSqlSingleValue(sqlSubstConf, false, trimCaseSettings, false);
                }

                // Escaping makes the brackets literal, and matching ignores case. Variables are
                // applied in list order, so if two share an identifier the first one replaces the
                // placeholder. Placeholders with no matching variable stay in the text. Example:
                // "Sales_[region]" with a variable printed as Region whose rendering is v gives
                // "Sales_v".
                formula = Regex.Replace(formula, Regex.Escape(variableFormat), sqlForVariableValue ?? "", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            return formula;
        }

        public static string RemoveSlashesFromFilename(string filename)
        {
            // Null becomes an empty string, and "a/b\c" becomes "abc", so the name cannot add
            // folder levels.
            return (filename ?? "").Replace("\\", "").Replace("/", "");
        }
    }

    /// <summary>
    /// Collects the runtime variables referenced by the current report, then the report owner's
    /// predefined variables, in that order.
    /// </summary>
    public class VarFetcherCurrentReport : IVarFetcher
    {
        public List<CVariable> GetAllVariables()
        {
            List<CVariable> res = new List<CVariable>();

            #region vars-in-reports
            // Each reference is resolved to its runtime variable by ID; a variable referenced more
            // than once is added once per reference.
            var runVarRefs = VariableSearch.FindRuntimeVariablesInCurrentReport(false, false);
            if(runVarRefs.Count > 0)
            {
                foreach(var r in runVarRefs)
                {
                    var v = ManagerVariables.GetRuntimeVar(r.IDVarRuntime);
                    res.Add(v);
                }
            }
            #endregion
            
            #region predefined-vars
            {
                // Only predefined variables are taken from the owner's variable list; variables of
                // other kinds are dropped.
                var varBase = ManagerVariables.GetUserVariables(DesignerParamsManager.reportOwner);
                var vars = new List<CVariablePredefined>();
                foreach(CVariable v in varBase)
                {
                    CVariablePredefined vpred = v as CVariablePredefined;
                    if(vpred != null)
                        vars.Add(vpred);
                }

                foreach (var v in vars)
                    res.Add(v);
                                
                return res;
            }
            #endregion
        }
    }

    /// <summary>
    /// Takes an explicit runtime variable list instead of the report's own. The list comes first,
    /// then the owner's predefined variables.
    /// </summary>
    class VarFetcherLP : IVarFetcher
    {
        private List<CVariableRuntime> runVarList;

        public VarFetcherLP(List<CVariableRuntime> runVarList)
        {
            this.runVarList = runVarList;
        }

        public List<CVariable> GetAllVariables()
        {
            var varBase = ManagerVariables.GetUserVariables(DesignerParamsManager.reportOwner);
            List<CVariablePredefined> preVars = new List<CVariablePredefined>();
            foreach (var v in varBase)
            {
                CVariablePredefined vpred = v as CVariablePredefined;
                if (vpred != null)
                    preVars.Add(vpred);
            }


            List<CVariable> res = new List<CVariable>();
            foreach (var v in runVarList)
            {
                res.Add(v);
            }

            foreach (var v in preVars)
            {
                res.Add(v);
            }

            return res;
        }
    }
}
