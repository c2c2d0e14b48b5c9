using System.Collections.Generic;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// The copy rules proposed for a process's runtime variables: the variables that stand for the
    /// same runtime variable in several steps form a group, and each takes its values from the
    /// group's first (leading) one.
    /// </summary>
    internal class ProposedCopyRulesSet
    {
        public List<LPVarCopyGroup> groups = new List<LPVarCopyGroup>();

        public ProposedCopyRulesSet(List<LPVariableSet> lpVariableSetList)
        {
            foreach (LPVariableSet lpVariableSet in lpVariableSetList)
            {
                foreach (LPVariable lpVariable in lpVariableSet.list)
                {
                    LPVarCopyGroup group = groups.Find(g => g.lpVariableList[0].idRuntimeVariable == lpVariable.idRuntimeVariable);
                    if (group == null)
                    {
                        group = new LPVarCopyGroup() { lpVariableList = new List<LPVariable>() };
                        groups.Add(group);
                    }
                    group.lpVariableList.Add(lpVariable);
                }
            }
        }
    }
}
