/*
 * Hosts the list of reports that use a variable, reached for either a runtime variable or a
 * predefined one. The link builders append an id to what VariableDetailsParams.Print produces. On
 * arrival, ReportsUsingVariableParams.Gather reads that id first, then
 * VariableDetailsParams.Gather reads the variable fields and storeIdx, and finally the EP designer
 * parameters are read.
 */
using System;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class ReportsUsingVariable
        : eXPorter2Page<ReportsUsingVariableParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(ReportsUsingVariable1.GetPageTitle());
        }

        /// <summary>
        /// pars is typed as VariableDetailsParams, so pars.Print() resolves to that class's Print,
        /// which adds the temporary variable fields and storeIdx to the link.
        /// </summary>
        static public string GetRedirectAddressForRuntimeVariable(VariableDetailsParams pars, int idVarRuntime)
        {
            return string.Format("~/designer/ReportsUsingVariable.aspx{0}&idVarRuntime={1}", pars.Print(), idVarRuntime);
        }

        static public string GetRedirectAddressForPredefinedVariable(VariableDetailsParams pars, int idVarPredefined)
        {
            return string.Format("~/designer/ReportsUsingVariable.aspx{0}&idVarPredefined={1}", pars.Print(), idVarPredefined);
        }

        public override string GetMenuTitle()
        {
            return ReportsUsingVariable1.GetMenuTitle();
        }
    }

    public class VariableDetailsParams : EPDesignerParams
    {
        public string varName;
             
        public string varPre;

        public int storeIdx { get; private set; }

        public string tmpVarName = string.Empty;

        public string tmpVarDesc = string.Empty;
        
        public string tmpVarValue = string.Empty;
        
        public int tmpVarColType = -1;

        /// <summary>
        /// Starts true and is set false by Gather as soon as any non-empty temporary variable
        /// value, or a numeric tmpVarColType, arrives in the query.
        /// </summary>
        public bool userCameFromVariableList = true;


        /// <summary>
        /// Declared without override, so it hides the base Print rather than replacing it: a call
        /// made through an EPDesignerParams reference runs the base version and drops these fields.
        /// Every value is joined with a leading &amp;, and none adds a ?. varPre, tmpVarColType and
        /// storeIdx are written without URL encoding.
        /// </summary>
        public string Print()
        {
            return string.Format("{0}&tmpVarName={1}&tmpVarDesc={2}&tmpVarValue={3}&tmpVarColType={4}&varName={5}&varPre={6}&storeIdx={7}",
                                    base.Print(),
                                    Utils.UrlEncode(tmpVarName),
                                    Utils.UrlEncode(tmpVarDesc),
                                    Utils.UrlEncode(tmpVarValue),
                                    tmpVarColType,
                                    Utils.UrlEncode(varName),
                                    varPre,
                                    storeIdx);
        }

        /// <summary>
        /// Unlike the other parameter classes, every value here is trimmed before use, and a
        /// missing value is treated as empty. Only storeIdx is required.
        /// </summary>
        public override bool Gather()
        {
            string storeIdxStr, varNameStr, varPreStr, tmpVarNameStr, tmpVarDescStr, tmpVarValueStr, tmpVarColTypeStr;
            int auxInt;

            varNameStr = (WebUtils.Request("varName") ?? "").Trim();
            if (varNameStr.Length > 0)
            {
                varName = varNameStr;
            }

            varPreStr = (WebUtils.Request("varPre") ?? "").Trim();
            if (varPreStr.Length > 0)
            {
                varPre = varPreStr;
            }

            tmpVarNameStr = (WebUtils.Request("tmpVarName") ?? "").Trim();
            if (tmpVarNameStr.Length > 0)
            {
                tmpVarName = tmpVarNameStr;
                userCameFromVariableList = false;
            }

            tmpVarDescStr = (WebUtils.Request("tmpVarDesc") ?? "").Trim();
            if (tmpVarDescStr.Length > 0)
            {
                tmpVarDesc = tmpVarDescStr;
                userCameFromVariableList = false;
            }

            tmpVarValueStr = (WebUtils.Request("tmpVarValue") ?? "").Trim();
            if (tmpVarValueStr.Length > 0)
            {
                tmpVarValue = tmpVarValueStr;
                userCameFromVariableList = false;
            }

            // int.TryParse writes straight into the field and sets it to 0 when the text is not a
            // number. So "x" replaces the default -1 with 0 and leaves the flag unchanged, while a
            // blank value keeps -1.
            tmpVarColTypeStr = (WebUtils.Request("tmpVarColType") ?? "").Trim();
            if (tmpVarColTypeStr.Length > 0
                && int.TryParse(tmpVarColTypeStr, out tmpVarColType))
            {
                userCameFromVariableList = false;
            }

            // storeIdx must be present and numeric, otherwise Gather fails before base.Gather
            // runs. Its setter is private, so this is the only place it changes.
            storeIdxStr = (WebUtils.Request("storeIdx") ?? "").Trim();
            if (storeIdxStr.Length > 0)
            {
                if (int.TryParse(storeIdxStr, out auxInt))
                {
                    storeIdx = auxInt;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return base.Gather();
        }
    }

    public class ReportsUsingVariableParams : VariableDetailsParams 
    {
        public int? idVarRuntime = null;
        public int? idVarPredefined = null;
        
        /// <summary>
        /// Each id is optional on its own, and a non-numeric value is ignored. At least one must
        /// parse, though, or the request is rejected before the base classes are read; both may be
        /// set together.
        /// </summary>
        public override bool Gather()
        {
            string idVarRuntimeStr, idVarPredefinedStr;
            int auxInt;

            idVarRuntimeStr = WebUtils.Request("idVarRuntime");
            if (idVarRuntimeStr != null && idVarRuntimeStr.Trim() != string.Empty
                && int.TryParse(idVarRuntimeStr, out auxInt))
            {
                idVarRuntime = auxInt;
            }

            idVarPredefinedStr = WebUtils.Request("idVarPredefined");
            if (idVarPredefinedStr != null && idVarPredefinedStr.Trim() != string.Empty
                && int.TryParse(idVarPredefinedStr, out auxInt))
            {
                idVarPredefined = auxInt;
            }

            if (!idVarPredefined.HasValue && !idVarRuntime.HasValue)
            {
                return false;
            }

            return base.Gather();
        }
    }
}
