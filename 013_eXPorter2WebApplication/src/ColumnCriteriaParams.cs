/*
 * Reads an optional criteriaIndex from the request; a valid integer switches cmd to edit, and
 * success is whatever the base CriteriaPanelParams.Gather returns.
 */
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication {
    public class ColumnCriteriaParams : CriteriaPanelParams {
        public enum ECmd { add, edit, addNew = add }
        public ColumnCriteriaParams.ECmd cmd;

        public int? criteriaIndex = null;

        public override bool Gather() {
            {
                string val = WebUtils.Request( "criteriaIndex" );
                int result;
                // Blank or non-numeric input is ignored rather than failing, so cmd stays add, its
                // zero default.
                if ( val != null && val.Trim() != string.Empty && int.TryParse( val, out result ) ) {
                    this.criteriaIndex = result;
                    this.cmd = ColumnCriteriaParams.ECmd.edit;
                }
            }
            return base.Gather();
        }

    }
}
