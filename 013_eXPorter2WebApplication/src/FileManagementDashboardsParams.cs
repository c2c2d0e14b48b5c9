/*
 * Adds an optional backToList flag to the dashboard parameters. The flag is true only when the
 * query value is exactly "1"; "0", "true" or a missing value leave it false, and it never makes
 * Gather fail.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class FileManagementDashboardsParams : DashboardParams
    {
        public bool backToList;

        public override bool Gather()
        {
            string backToListStr;

            backToListStr = WebUtils.Request("backToList");
            if (backToListStr != null && backToListStr.Trim() != string.Empty)
            {
                backToList = backToListStr == "1";
            }

            return base.Gather();
        }
    }
}
