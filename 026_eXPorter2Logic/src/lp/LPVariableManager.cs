/*
 * Builds the LPVariable list a report needs at run time. If the report has a user query, the
 * variables come from that query. Otherwise they come from the RuntimeVariable elements of the
 * report's XML query and of its view queries. Each entry point first sets the shared Current.anyDB
 * to the driver of the report's dictionary. All variables pass through AddLPVariable, which merges
 * repeated ids into one entry and skips ids with no runtime variable.
 */
using System.Collections.Generic;
using System.Xml;
using eXPorter2Common;
using eXPorter2Logic.sql;
using eXPorter2Utils;

namespace eXPorter2Logic.lp
{
    public class LPVariableManager
    {   
        /// <summary>
        /// Lines whose report has no variables are dropped, so the result can be shorter than the
        /// input and its positions need not match the input's.
        /// </summary>
        public static List<LPVariableSet> GetEPVariables(List<LPLineEP> lines)
        {
            List<LPVariableSet> epVariables = new List<LPVariableSet>();

            LPVariableSet lpVariableSet;
            foreach (LPLineEP lp in lines)
            {
                lpVariableSet = LPVariableManager.GetEPVariables(lp);
                if (lpVariableSet != null)
                    epVariables.Add(lpVariableSet);
            }
            return epVariables;
        }

        /// <summary>
        /// Returns null rather than an empty set when the report has no variables; the set
        /// constructor sorts the list by variable name.
        /// </summary>
        public static LPVariableSet GetEPVariables(LPLineEP line)
        {
            List<LPVariable> lpVariables = GetEPVariables(line.idReport);
            if (lpVariables != null && lpVariables.Count > 0)
                return new LPVariableSet(line.epName, line.dictName, line.LPLineIndex, lpVariables);
            else
                return null;
        }

        public static List<LPVariable> GetEPVariables(int idReport)
        {
            string userQuery = eXPorter2DataAccess.CManagerReport.GetEPUserQuery(idReport);
            List<LPVariable> varList;

            string exportJob, type, dictionary;
            CVariableManager.GetEPDetails(idReport, out exportJob, out type, out dictionary);

            eXPorter2DataSets.ds1.DictionaryRow dictionaryRow = eXPorter2DataAccess.CManagerDicts.GetDictionary(dictionary);
            // Sets shared static state as a side effect, so code that runs after this call reads
            // this report's driver from Current.anyDB.
            Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(dictionaryRow.DriverName).anyDB;

            // A user query takes precedence, and the stored report and view queries are not read
            // at all in that case.
            if (userQuery != null)
            {
                varList = LPVariableManager.ExtractRuntimeVariablesFromUserQuery(userQuery, exportJob);
            }
            else
            {
                string query;
                List<string> viewQueryList;
                eXPorter2DataAccess.CManagerReport.GetReportQuery(idReport, true, out query, out viewQueryList);

                varList = new List<LPVariable>();
                LPVariableManager.ExtractRuntimeVariablesFromEPQuery(varList, query, false);
                if (viewQueryList != null && viewQueryList.Count > 0)
                    LPVariableManager.ExtractRuntimeVariablesFromEPQuery(varList, viewQueryList, true);
            }
 
            return varList;
        }

        /// <summary>
        /// Same flow as the id-only overload, but parses the given epQuery text; the id is still
        /// used to find the export job and the dictionary.
        /// </summary>
        public static List<LPVariable> GetEPVariables(int idReport, string epQuery, string userQuery)
        {
            string exportJob, type, dictionary;
            CVariableManager.GetEPDetails(idReport, out exportJob, out type, out dictionary);

            eXPorter2DataSets.ds1.DictionaryRow dictionaryRow = eXPorter2DataAccess.CManagerDicts.GetDictionary(dictionary);
            Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(dictionaryRow.DriverName).anyDB;

            List<LPVariable> varList;
            if (userQuery != null)
            {
                varList = LPVariableManager.ExtractRuntimeVariablesFromUserQuery(userQuery, exportJob);
            }
            else
            {            
                string query;
                List<string> viewQueryList;
                eXPorter2DataAccess.CManagerReport.GetReportQuery(epQuery, out query, out viewQueryList);

                varList = new List<LPVariable>();
                LPVariableManager.ExtractRuntimeVariablesFromEPQuery(varList, query, false);
                if (viewQueryList != null && viewQueryList.Count > 0)
                    LPVariableManager.ExtractRuntimeVariablesFromEPQuery(varList, viewQueryList, true);
            }

            return varList;
        }
        
        private static void ExtractRuntimeVariablesFromEPQuery(List<LPVariable> lpVariables, string query, bool usedInView)
        {
            ExtractRuntimeVariablesFromEPQuery(lpVariables, new List<string>() { query }, usedInView);
        }

        /// <summary>
        /// Each query must be well-formed XML, and every RuntimeVariable element must carry id,
        /// forCF and manyValues attributes, or the attribute read throws. A forCF of "1" wins over
        /// usedInView, so a CF variable inside a view is marked usedInCF.
        /// </summary>
        private static void ExtractRuntimeVariablesFromEPQuery(List<LPVariable> lpVariables, List<string> queryList, bool usedInView)
        {
            foreach (string query in queryList)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(query);
                XmlNodeList runtimeVariableNodenList = doc.GetElementsByTagName("RuntimeVariable");
                foreach (XmlNode varNode in runtimeVariableNodenList)
                {
                    int idVarRuntime = int.Parse(varNode.Attributes["id"].Value);

                    ELPVarIgnoreMode ignoreMode = ELPVarIgnoreMode.canIgnore;
                    if (varNode.Attributes["forCF"].Value == "1")
                        ignoreMode = ELPVarIgnoreMode.usedInCF;
                    else if (usedInView)
                        ignoreMode = ELPVarIgnoreMode.usedInView;

                    bool manyValues = varNode.Attributes["manyValues"].Value == "1";
                    LPVariableManager.AddLPVariable(lpVariables, idVarRuntime, manyValues, ignoreMode, false);
                }
            }            
        }

        /// <summary>
        /// Runtime ids with no runtime variable are silently skipped. For a repeated id, manyValues
        /// stays true only if every occurrence allows many values, and the larger ignoreMode value
        /// wins. For example, a first occurrence of canIgnore with many values, followed by a forCF
        /// occurrence, leaves one entry with usedInCF and manyValues false. A new entry takes its
        /// column type from the runtime variable.
        /// </summary>
        private static void AddLPVariable(List<LPVariable> lpVariables, int idVarRuntime, bool manyValues, ELPVarIgnoreMode ignoreMode, bool ignored)
        {
            CVariableRuntime varRuntime = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(idVarRuntime);
            if (varRuntime != null)
            {
                foreach (LPVariable lpVar in lpVariables)
                    if (lpVar.idRuntimeVariable == idVarRuntime)
                    {
                        if (lpVar.manyValues && !manyValues)
                            lpVar.manyValues = false;

                        if (lpVar.ignoreMode < ignoreMode)
                            lpVar.ignoreMode = ignoreMode;

                        // CF and user-query occurrences force a single value even when the first
                        // occurrence allowed many.
                        if (ignoreMode == ELPVarIgnoreMode.usedInCF || ignoreMode == ELPVarIgnoreMode.usedInUserQuery)
                            lpVar.manyValues = false;
                        return;
                    }
                lpVariables.Add(new LPVariable(idVarRuntime, manyValues, ignoreMode, varRuntime.ColumnType, ignored));
            }
        }

        private static List<LPVariable> ExtractRuntimeVariablesFromUserQuery(string userQuery, string owner)
        {
            List<LPVariable> lpVariables = new List<LPVariable>();
            LPVariableManager.ExtractRuntimeVariablesFromUserQuery(userQuery, owner, lpVariables);
            return lpVariables;
        }

        /// <summary>
        /// The owner passed in is the report's export job. Every id found is added as a
        /// single-value usedInUserQuery variable, and repeated ids collapse into one entry.
        /// </summary>
        private static void ExtractRuntimeVariablesFromUserQuery(string userQuery, string owner, List<LPVariable> lpVariables)
        {
            List<int> idRuntimeVariableList = new List<int>();
            CVariableManager.GetRuntimeVariablesFromUserQuery(idRuntimeVariableList, userQuery, owner);
            foreach (int idVarRuntime in idRuntimeVariableList)
                LPVariableManager.AddLPVariable(lpVariables, idVarRuntime, false, ELPVarIgnoreMode.usedInUserQuery, false);
        }

        public LPVariableManager()
        {
        }
    }
}
