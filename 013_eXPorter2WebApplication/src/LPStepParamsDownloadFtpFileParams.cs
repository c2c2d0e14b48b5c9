/*
 * Gathers the required back value and the optional path and index, then defers to LPDesignerParams
 * for the rest.
 */
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web.UI;

namespace eXPorter2WebApplication
{
    public class LPStepParamsDownloadFtpFileParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;

        public override bool Gather()
        {
            string strBack = WebUtils.Request("back");
            if (strBack != null && strBack.Trim() != string.Empty)
            {
                back = strBack;
            }
            else
            {
                // Only a missing or blank back stops gathering early, and then the base class is
                // never consulted.
                return false;
            }

            string strPath = WebUtils.Request("path");
            if (strPath != null && strPath.Trim() != string.Empty)
            {
                path = strPath;
            }
            
            string strIdx = WebUtils.Request("index");
            int idx;
            // A blank or non-integer index is ignored and index stays null; for example, index=abc
            // leaves it unset.
            if (strIdx != null && strIdx.Trim() != string.Empty && int.TryParse(strIdx, out idx))
            {
                index = idx;
            }

            return base.Gather();
        }
    }
}
