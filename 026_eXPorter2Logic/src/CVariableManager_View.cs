/*
 * Keeps, per session, the runtime and predefined variables that each view uses, keyed by
 * dictionary name and view name, and merges them into flat lists for the report variable search.
 * Both maps live in the session container under fixed keys and are created lazily on first read,
 * so after ClearAll nulls them the next access starts with fresh empty maps.
 * AddViewRuntimeVariables reads RuntimeVariable elements from a view query's XML, and
 * AddViewPredefinedVariables hands extraction to CVariableManager. OnRemoveLastViewClone drops one
 * view's entries, and the GetAll methods union every view's list, deduplicated by id.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2DataAccess;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    public class CVariableManager_View
    {
        #region Static Properties
        /// <summary>
        /// When the session slot is empty or holds another type, the getter stores a new map
        /// through the setter, so later reads get the same instance and in-place additions stay in
        /// the session.
        /// </summary>
        private static Dictionary<string, List<ViewRuntimeVariable>> viewRuntimeVariablesDict
        {
            get
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                Dictionary<string, List<ViewRuntimeVariable>> dict = sessionContainer[SKeys.ViewRuntimeVariablesDict] as Dictionary<string, List<ViewRuntimeVariable>>;
                if (dict == null)
                {
                    dict = new Dictionary<string, List<ViewRuntimeVariable>>();
                    viewRuntimeVariablesDict = dict;
                }
                return dict;
            }
            set
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                sessionContainer[SKeys.ViewRuntimeVariablesDict] = value;
            }
        }

        /// <summary>
        /// Same lazy session pattern as the runtime map, but each view key maps to a plain list of
        /// predefined variable ids.
        /// </summary>
        private static Dictionary<string, List<int>> viewPredefinedVariablesDict
        {
            get
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                Dictionary<string, List<int>> dict = sessionContainer[SKeys.ViewPredefinedVariablesDict] as Dictionary<string, List<int>>;
                if (dict == null)
                {
                    dict = new Dictionary<string, List<int>>();
                    viewPredefinedVariablesDict = dict;
                }
                return dict;
            }
            set
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                sessionContainer[SKeys.ViewPredefinedVariablesDict] = value;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// If an entry with the same id exists, its flags are merged and the new object is dropped.
        /// manyValues stays true only while every added use has it true, and forCF becomes true if
        /// any use has it, which also forces manyValues to false. Example: existing
        /// {manyValues=true, forCF=false} plus new {true, true} gives {false, true}.
        /// </summary>
        private static void AddViewRuntimeVariableToList(List<ViewRuntimeVariable> list, ViewRuntimeVariable newVar)
        {
            bool existsSimilar = false;
            foreach (var elem in list)
            {
                if (elem.idRuntimeVariable == newVar.idRuntimeVariable)
                {
                    existsSimilar = true;
                    if (elem.manyValues && !newVar.manyValues)
                    {
                        elem.manyValues = false;
                    }
                    if (!elem.forCF && newVar.forCF)
                    {
                        elem.manyValues = false;
                        elem.forCF = true;
                    }
                }
            }
            // The new object is stored only when no entry matched its id, so a list built through
            // this method holds one entry per id.
            if (!existsSimilar)
                list.Add(newVar);
        }

        /// <summary>
        /// Linear IndexOf keeps the ids unique, in first-seen order.
        /// </summary>
        private static void AddViewPredefinedVariableToList(List<int> list, int idVarPredefined)
        {
            if (list.IndexOf(idVarPredefined) < 0)
            {
                list.Add(idVarPredefined);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Flattens every view's list into one list with one entry per id, using the same merge
        /// rule, then sets names. Stored entries are built without names, so the names come only
        /// from this lookup.
        /// </summary>
        public static List<ViewRuntimeVariable> GetAllViewRuntimeVariables()
        {
            var e = viewRuntimeVariablesDict.GetEnumerator();
            List<ViewRuntimeVariable> output = new List<ViewRuntimeVariable>();
            while (e.MoveNext())
            {
                List<ViewRuntimeVariable> list = e.Current.Value;
                foreach (ViewRuntimeVariable itemInList in list)
                {
                    // Merging mutates the first entry seen for an id, so a copy is added and the
                    // entry stored in the per-view list keeps its flags.
                    AddViewRuntimeVariableToList(output, new ViewRuntimeVariable(itemInList));
                }
            }
            // Names are looked up once per distinct id after merging, through the runtime variable
            // manager.
            foreach (ViewRuntimeVariable viewRuntimeVariable in output)
            {
                viewRuntimeVariable.name = variables.ManagerVariables.GetRuntimeVar(viewRuntimeVariable.idRuntimeVariable).Name;
            }
            return output;
        }

        /// <summary>
        /// Union of predefined ids across all views, without duplicates, in the order the
        /// dictionary enumerates them.
        /// </summary>
        public static List<int> GetAllViewPredefinedVariables()
        {
            var e = viewPredefinedVariablesDict.GetEnumerator();
            List<int> output = new List<int>();
            while (e.MoveNext())
            {
                List<int> list = e.Current.Value;
                foreach (int idVarPredefined in list)
                {
                    AddViewPredefinedVariableToList(output, idVarPredefined);
                }
            }
            return output;
        }
        #endregion

        #region View Variable Registration

        /// <summary>
        /// The CRLF separator keeps pairs such as ("ab","c") and ("a","bc") on different keys, as
        /// long as names contain no line breaks. Example: ("D","V") gives "D\r\nV".
        /// </summary>
        private static string GetKey(string dictName, string viewName)
        {
            return string.Format("{0}\r\n{1}", dictName, viewName);
        }

        /// <summary>
        /// Gets or creates the list for this view's key, then merges the new use into it.
        /// </summary>
        private static void AddViewRuntimeVariable(string dictName, string viewName, int idRuntimeVariable, bool manyValues, bool forCF)
        {
            string keyStr = GetKey(dictName, viewName);
            List<ViewRuntimeVariable> list;
            if (viewRuntimeVariablesDict.ContainsKey(keyStr))
            {
                list = viewRuntimeVariablesDict[keyStr];
            }
            else
            {
                list = new List<ViewRuntimeVariable>();
                viewRuntimeVariablesDict[keyStr] = list;
            }

            AddViewRuntimeVariableToList(list, new ViewRuntimeVariable(idRuntimeVariable, manyValues, forCF));
        }

        private static void AddViewPredefinedVariable(string dictName, string viewName, int idPredefinedVariable)
        {
            string keyStr = GetKey(dictName, viewName);
            List<int> list;
            if (viewPredefinedVariablesDict.ContainsKey(keyStr))
            {
                list = viewPredefinedVariablesDict[keyStr];
            }
            else
            {
                list = new List<int>();
                viewPredefinedVariablesDict[keyStr] = list;
            }
            AddViewPredefinedVariableToList(list, idPredefinedVariable);
        }

        /// <summary>
        /// Loads viewQuery as XML with external resolution off (XmlResolver null) and registers
        /// every RuntimeVariable element anywhere in the document. Each element must carry id,
        /// forCF and manyValues attributes, and id must parse as an integer, or the call throws.
        /// Elements handled before the failing one stay registered. A flag is true only for the
        /// exact value "1".
        /// </summary>
        public static void AddViewRuntimeVariables(string dictName, string viewName, string viewQuery)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(viewQuery);
            XmlNodeList xRuntimeVariables = xDoc.GetElementsByTagName("RuntimeVariable");
            foreach (XmlNode xNodeVar in xRuntimeVariables)
            {
                int idRuntimeVariable = Int32.Parse(xNodeVar.Attributes["id"].Value);
                bool forCF = xNodeVar.Attributes["forCF"].Value == "1";
                bool manyValues = xNodeVar.Attributes["manyValues"].Value == "1";
                AddViewRuntimeVariable(dictName, viewName, idRuntimeVariable, manyValues, forCF);
            }
        }

        /// <summary>
        /// CVariableManager fills the id list from the query, and each id is added to this view's
        /// list without duplicates.
        /// </summary>
        public static void AddViewPredefinedVariables(string dictName, string viewName, string viewQuery)
        {
            List<int> idsVariablePredefined = new List<int>();
            CVariableManager.GetPredefinedVariablesFromReportQuery(idsVariablePredefined, viewQuery);
            foreach (int variablePredefined in idsVariablePredefined)
            {
                AddViewPredefinedVariable(dictName, viewName, variablePredefined);
            }
        }

        /// <summary>
        /// Removes both maps' entries for this view key. Absent keys are skipped.
        /// </summary>
        public static void OnRemoveLastViewClone(string dictName, string viewName)
        {
            string keyStr = GetKey(dictName, viewName);
            if (viewRuntimeVariablesDict.ContainsKey(keyStr))
            {
                viewRuntimeVariablesDict.Remove(keyStr);
            }
            if (viewPredefinedVariablesDict.ContainsKey(keyStr))
            {
                viewPredefinedVariablesDict.Remove(keyStr);
            }
        }

        /// <summary>
        /// Nulls the session slots instead of clearing the maps. The next getter call stores new
        /// empty maps.
        /// </summary>
        public static void ClearAll()
        {
            viewRuntimeVariablesDict = null;
            viewPredefinedVariablesDict = null;
        }
        #endregion
    }

    /// <summary>
    /// One runtime variable used by a view, with its value flags. name is set only on the merged
    /// copies returned by GetAllViewRuntimeVariables.
    /// </summary>
    public class ViewRuntimeVariable
    {
        public int idRuntimeVariable;
        public bool manyValues;
        public bool forCF;
        public string name;

        public ViewRuntimeVariable(int idRuntimeVariable, bool manyValues, bool forCF)
        {
            this.idRuntimeVariable = idRuntimeVariable;
            this.manyValues = manyValues;
            this.forCF = forCF;
        }

        /// <summary>
        /// Copies all four fields. GetAllViewRuntimeVariables uses it so that merging and naming
        /// never change the entries stored per view.
        /// </summary>
        public ViewRuntimeVariable(ViewRuntimeVariable viewRuntimeVariable_org)
        {
            this.idRuntimeVariable = viewRuntimeVariable_org.idRuntimeVariable;
            this.manyValues = viewRuntimeVariable_org.manyValues;
            this.forCF = viewRuntimeVariable_org.forCF;
            this.name = viewRuntimeVariable_org.name;
        }
    }
}
