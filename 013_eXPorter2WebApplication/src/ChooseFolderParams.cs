/*
 * Parses the folder-choice request, which has a required integer index and an optional folder, and
 * then applies the inherited SaveEPParams checks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication
{
    public class ChooseFolderParams : SaveEPParams
    {
        public int index;
        public string folder;

        /// <summary>
        /// Returns false at once when index is missing, blank or not an integer, so the base Gather
        /// runs only after index is set. The final result is whatever the base returns, and folder
        /// stays null when blank.
        /// </summary>
        public override bool Gather()
        {
            string argIndex = WebUtils.Request("index");

            int intIdx;
            if (argIndex != null && argIndex.Trim() != String.Empty)
            {
                if (int.TryParse(argIndex, out intIdx))
                {
                    index = intIdx;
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

            string argFolder = WebUtils.Request("folder");

            if (argFolder != null && argFolder.Trim() != String.Empty)
            {
                folder = argFolder;
            } 

            return base.Gather();
        }
    }
}
