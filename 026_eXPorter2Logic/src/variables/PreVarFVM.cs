/*
 * Wraps a predefined variable for display and records whether the current user may edit it in each
 * report. SetEditRight files a report's label under its id in either the allow or the forbid
 * dictionary. AllowEdit sets one extra allowing label. canEdit is true when either source allows
 * editing. System variables get no wrapper at all.
 */
using eXPorter2Common;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Logic.variables
{
    public class PreVarFVM
    {
        public int idVarPredefined { get; private set; }
        public string name { get; private set; }
        public string nameDisplay { get; private set; }
        public string description { get; private set; }
        public string value;
        public string owner { get; private set; }
        public EColumnType columnType { get; private set; }
        public string additionalAllowEditReport { get; private set; }

        Dictionary<int, string> allowEditEPs = new Dictionary<int, string>();
        Dictionary<int, string> forbidEditEPs = new Dictionary<int, string>();

        PreVarFVM(CVariablePredefined preVar)
        {
            idVarPredefined = preVar.IDVarPredefined;
            name = preVar.Name;
            // The display name is the predefined-variable prefix followed by the plain name.
            nameDisplay = CVariablePredefined.prefixPredefined + preVar.Name;
            description = preVar.Description;
            owner = preVar.Owner;
            columnType = preVar.ColumnType;
            value = preVar.ValueToString();
            additionalAllowEditReport = null;
        }

        /// <summary>
        /// Returns null for system variables, so callers must skip a null result.
        /// </summary>
        public static PreVarFVM Create(CVariablePredefined preVar)
        {
            if (preVar.IsSysVariable)
            {
                return null;
            }
            return new PreVarFVM(preVar);
        }

        public void SetEditRight(bool userCanEdit, string dictName, string epName, int idReport)
        {
            var dict = userCanEdit ? allowEditEPs : forbidEditEPs;
            // Keyed by report id, so a later call for the same report replaces its label. Calls
            // with both true and false for one report leave it in both dictionaries.
            dict[idReport] = string.Format("Dictionary '{0}', EP '{1}'", dictName, epName);
        }

        /// <summary>
        /// Replaces any earlier extra label. A non-empty epName gives the EP form; otherwise the
        /// view form is used.
        /// </summary>
        public void AllowEdit(string dictName, string epName, string viewName)
        {
            if (!string.IsNullOrEmpty(epName))
            {
                additionalAllowEditReport = string.Format("Dictionary '{0}', EP '{1}'", dictName, epName);
            }
            else
            {
                additionalAllowEditReport = string.Format("Dictionary '{0}', View '{1}'", dictName, viewName);
            }
        }

        // edit ---->

        public void SetDescAndValue(string description, string value)
        {
            this.description = description;
            this.value = value;
        }

        // VM Only ---->
        public string columnTypeStr { get { return CEnumToString.ColumnTypeToString(columnType); } }
        // VM Only <----

        public bool canEdit
        {
            // Entries in the forbid list never lower this; any allowed report or an extra label is
            // enough.
            get
            {
                return allowEditEPs.Count > 0 || !string.IsNullOrEmpty(additionalAllowEditReport);
            }
        }

        /// <summary>
        /// Returns only the labels, ordered by label text; the report ids are dropped.
        /// </summary>
        public List<string> GetAllowEditEPs()
        {
            return allowEditEPs.OrderBy(d => d.Value).Select(d => d.Value).ToList();
        }

        public List<string> GetForbidEditEPs()
        {
            return forbidEditEPs.OrderBy(d => d.Value).Select(d => d.Value).ToList();
        }
    }
}
