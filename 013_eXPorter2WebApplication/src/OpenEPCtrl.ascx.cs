using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Worker;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;


namespace eXPorter2WebApplication
{
    public class OpenEPCtrl : eControl
    {
        protected Label lblListOfEps;
        protected SelectEP SelectEP1;
        protected Button ButtonCancel;
        protected Button ButtonOpen;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                // Without parameters there is no designer state to return to, so the user is sent
                // to the designer for their default dictionary.
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }

            SelectEP1.onRowCommandDelegate = ActualOpenEP;

            // Open stays disabled while the list holds no reports, so the click handler only runs
            // with something to choose from.
            this.ButtonOpen.Enabled = !this.SelectEP1.IsEmpty;
        }

        private OpenEPParams Parameters
        {
            get { return ((OpenEP)this.Page).Parameters; }
        }

        protected void ButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                CSimpleEP selEP = SelectEP1.GetSelectedEP();
                if (selEP != null)
                {
                    string errMsg = ActualOpenEP(selEP.epName, selEP.dictName);
                    if (errMsg != null)
                    {
                        WebUtils.Alert(errMsg, "errorOpening", this.ButtonOpen);
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // Assumes the page parameters are EPDesignerParams; any other type throws here and
                // ends in the error alert.
                this.Response.Redirect(EPDesigner.GetRedirectAddress((EPDesignerParams)this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", sender as Control);
            }
        }

        //***************************
        //  AUXILIARS FUNCTIONS
        //***************************
        public static string ActualOpenEP(string epName, string dictName, int idReport)  //THIS VERSION IS FOR "SelectEP.OnRowCommandDelegate"
        {
            // Matches the row-command delegate signature; idReport is not used, so both entry
            // points open the same way.
            return ActualOpenEP(epName, dictName);
        }
        public static string ActualOpenEP(string epName, string dictName)
        {
            //1. update dicName in DesignerParamsManager and user, if appropriate
            if (dictName != Current.user.DefaultDictionary)
            {
                // Designer state belongs to the previous dictionary, so it is cleared before the
                // dictionary and its database connection are switched.
                EPDesignerCtrl.ClearAll();
                DesignerParamsManager.dictName = dictName;
                Current.user.DefaultDictionary = dictName;
                //Update Driver for dictName
                eXPorter2DataSets.ds1.DictionaryRow dictionary = CManagerDicts.GetDictionary(Current.user.DefaultDictionary);
                if (dictionary == null)
                {
                    // By this point the user's default dictionary and the designer parameters
                    // already name dictName, so they stay switched even when this throws.
                    throw new Exception(String.Format("Dictionary {0} not found.", dictName));
                }
                else
                {
                    Current.anyDB = DriverManager.Instance.GetDriverByName(dictionary.DriverName).anyDB;
                }
            }

            //2. try to open the Report
            string errMsg = DesignerManager.ActualOpenEP(epName, dictName);

            //3. if ok redirect to the EPDesigner.aspx
            if (errMsg == null)
            {
                // Loaded for the requested dictionary and report only when it opened, so a failed
                // open keeps the sequence of the report before.
                eXPorter2Logic.variables.ManagerVariables.RunVarSequence = eXPorter2Logic.variables.ManagerVariables.GetVariableSequence(dictName, epName);
                //3.1.- if it is a owner report from a different user
                if (Current.user.UserName != DesignerParamsManager.reportOwner)
                {
                    //3.1.0.- If this report was opened before.... we want to skip this step
                    bool wantToSkipCopyingFiles = CopyEPFilesCtrl.WantToSkipCopyingFiles(Current.user.UserName, DesignerManager.IDReport.Value);
                    
                    //3.1.1.- Look for sec files
                    if (!wantToSkipCopyingFiles)
                    {
                        // An empty or null list means there is nothing to copy, and the report
                        // opens in the designer directly.
                        List<string> possibleSecFilePaths = CopyEPFilesCtrl.GetEPRelFilePathsFromHD();
                        if (possibleSecFilePaths != null && possibleSecFilePaths.Count > 0)
                        {
                            //Sec files found... CopyEPFiles will be in charge of opening the EP and putting it as normal.
                            HistoryManager.Redirect(CopyEPFiles.GetRedirectAddressForOpen());
                            // Returns null because the redirect has already been issued and
                            // CopyEPFiles finishes the open; the caller treats null as success and
                            // shows no alert.
                            return null;
                        }
                    }
                }

                //3.2.- if it is not a owner report or no sec files are found, redirect to designer.
                HistoryManager.Redirect(EPDesigner.GetRedirectAddressForOpeningEP(epName));
            }
            else
            {
                // A non-null message means the report was not opened and no redirect was made; the
                // caller shows it as an alert.
                return errMsg;
            }

            return null;
        }

        //These functions can be only called in run time like it is done in in Reports.aspx
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the resource is missing, so callers never get
            // null.
            string menuTitle = string.Empty;
            object objMenuTitle = GetLocalResourceObject("MenuTitle");
            if (objMenuTitle != null)
            {
                menuTitle = objMenuTitle.ToString();
            }
            return menuTitle;
        }

        //This title is always ok, the gets the localized page title
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
