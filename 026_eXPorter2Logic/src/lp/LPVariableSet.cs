/*
 * Groups the LPVariables of one line, identified by ep name, dictionary name and step index, and
 * keeps them sorted by runtime variable name. LPVariableSetContainer is a flat copy that wraps
 * each variable in an LPVariableContainer inside an array. A set can be copied, cleared, and asked
 * whether its line must be shown in run mode.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.lp
{
    public class LPVariableSetContainer
    {
        public string epName;
        public string dictName;
        public int stepIndex;
        public LPVariableContainer[] list;
        public string lpName;

        public LPVariableSetContainer() { }

        /// <summary>
        /// Needs a non-null list in the wrapped set; the wrapped variables' values are read through
        /// their properties, so ignored variables carry null values.
        /// </summary>
        public LPVariableSetContainer(LPVariableSet variableSetToWrap)
        {
            this.epName = variableSetToWrap.epName;
            this.dictName = variableSetToWrap.dictName;
            this.stepIndex = variableSetToWrap.stepIndex;
            this.lpName = variableSetToWrap.lpName;

            List<LPVariableContainer> containerList = new List<LPVariableContainer>();
            foreach (LPVariable lpVariable in variableSetToWrap.list)
                containerList.Add(new LPVariableContainer(lpVariable));

            this.list = containerList.ToArray();
        }
    }

    [Serializable]
    public class LPVariableSet
    {
        public string epName;
        public string dictName;
        public int stepIndex;
        public List<LPVariable> list;
        public string lpName;

        public LPVariableSet() { }

        public LPVariableSet(string epName, string dictName, int stepIndex)
        {
            this.epName = epName;
            this.dictName = dictName;
            this.stepIndex = stepIndex;
            this.list = new List<LPVariable>();
        }

        /// <summary>
        /// Keeps the caller's list object and sorts it in place, so the caller sees the new order
        /// too.
        /// </summary>
        public LPVariableSet(string epName, string dictName, int stepIndex, List<LPVariable> lpVariables)
        {
            this.epName = epName;
            this.dictName = dictName;
            this.stepIndex = stepIndex;
            this.list = lpVariables;
            this.Sort();
        }

        /// <summary>
        /// Each variable is copied with its own list, so changing values in the copy leaves the
        /// original's lists untouched.
        /// </summary>
        public LPVariableSet(LPVariableSet lpVariableSet_org)
        {
            this.epName = lpVariableSet_org.epName;
            this.dictName = lpVariableSet_org.dictName;
            this.stepIndex = lpVariableSet_org.stepIndex;
            this.list = new List<LPVariable>(lpVariableSet_org.list.Count);
            foreach (LPVariable lpVariable_org in lpVariableSet_org.list)
            {
                LPVariable lpVariable = new LPVariable(lpVariable_org);
                this.list.Add(lpVariable);
            }
            this.lpName = lpVariableSet_org.lpName;
        }

        /// <summary>
        /// The line needs input when any variable has no value and is not ignored. For example, an
        /// empty canIgnore variable flagged as ignored does not force display, but an empty
        /// usedInView variable does.
        /// </summary>
        public bool MustBeDisplayedInRunMode()
        {
            foreach (LPVariable lpVar in this.list)
                if (lpVar.IsUnset() && !lpVar.IsIgnored())
                    return true;
            return false;
        }

        /// <summary>
        /// Clears through the setters, which store even while ignored, so both stored values are
        /// emptied; ignored flags and modes stay as they were.
        /// </summary>
        public void Clear()
        {
            if (list != null)
            {
                foreach (LPVariable lpVar in list)
                {
                    lpVar.singleValue = null;
                    lpVar.selectedValues = null;
                }
            }
        }

        public void Sort()
        {
            if (list != null)
                list.Sort(LPVariableSet.CompareItemsByVariableName);
        }

        /// <summary>
        /// Looks up both runtime variables on every comparison and orders them by culture-sensitive
        /// string comparison of their names.
        /// </summary>
        private static int CompareItemsByVariableName(LPVariable lpVarA, LPVariable lpVarB)
        {
            CVariableRuntime varRuntimeA = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(lpVarA.idRuntimeVariable);
            CVariableRuntime varRuntimeB = eXPorter2Logic.variables.ManagerVariables.GetRuntimeVar(lpVarB.idRuntimeVariable);
            return varRuntimeA.Name.CompareTo(varRuntimeB.Name);
        }
    }
}
