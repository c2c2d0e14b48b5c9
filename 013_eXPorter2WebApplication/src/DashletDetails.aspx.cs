/*
 * Edits one dashlet of a dashboard held in session: a name, a summary, an image file and an
 * ordered list of drilldown level paths shown through a repeater. Between postbacks the values
 * live in the form, and GetDashletOptions gathers them back. Before leaving for the file chooser,
 * the whole set is parked in a session dictionary under a random key. When the chooser returns
 * with that key and the picked path, LocalDashletOptions restores the set. OK validates the name,
 * writes the dashlet into the dashboard's session options and goes back, while both OK and Cancel
 * drop every parked snapshot; OnPreRender hands the client script two indexes derived from the
 * current level paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class DashletDetailsCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/dashboards/DashletDetails.js");
            // Without parameters there is no dashboard to edit, so the user is sent back to the
            // dashboard list.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(DashboardList.GetRedirectAddress(), true);
            }

            // Binding only on the first request keeps the user's edits in the form; later requests
            // read them back through GetDashletOptions.
            if (!IsPostBack)
            {
                this.MyDataBind();
                this.Page.SetFocus(TextBoxName);
            }
        }

        /// <summary>
        /// The hosting page must be a DashletDetails page; on any other page the cast yields null
        /// and reading Parameters throws.
        /// </summary>
        private DashletDetailsParams Parameters { get { return (this.Page as DashletDetails).Parameters; } }

        private void MyDataBind()
        {
            // Falls back to the localized Unnamed text when the dashboard has no name.
            this.LabelDashboardName.Text = (this.Parameters.dashboardName != null) ? this.Parameters.dashboardName : (this.GetLocalResourceObject("Unnamed") as string);
            DashletOptions dashletOptions = this.LocalDashletOptions;
            this.MyDataBind(dashletOptions);
        }

        /// <summary>
        /// Applies a path returned from the file chooser, then copies the options into the text
        /// boxes and rebuilds the level repeater with one row per entry of levelPaths, null entries
        /// included.
        /// </summary>
        private void MyDataBind(DashletOptions dashletOptions)
        {
            // A chooser result is applied only on a first load that carries both a path and the
            // level the chooser was opened for; levelIndex -1 stands for the image field, as set
            // by ButtonBrowseImage_Click.
            if (!this.IsPostBack && this.Parameters.path != null && dashletOptions.levelIndex.HasValue)
            {
                if ((dashletOptions.levelIndex == -1) && dashletOptions.levelIndex.HasValue)
                {
                    string extension = Path.GetExtension(this.Parameters.path).ToLower();
                    // The picked path replaces the image only if its extension is in the image
                    // list; otherwise the previous image stays.
                    if (Array.IndexOf<string>(Constants.imageExtensions, extension) >= 0)
                    {
                        dashletOptions.imageFilePath = this.Parameters.path;
                    }
                }
                else
                {
                    dashletOptions.levelPaths[dashletOptions.levelIndex.Value] = this.Parameters.path;
                    string extension = Path.GetExtension(this.Parameters.path).ToLower();
                    // A file that is neither image nor HTML ends the drilldown chain, so every
                    // deeper level is cleared: picking such a file for level 1 of four levels sets
                    // levels 2 and 3 to null.
                    if ((Array.IndexOf<string>(Constants.imageExtensions, extension) < 0) && (Array.IndexOf<string>(Constants.htmlExtensions, extension) < 0))
                    {
                        for (int i = dashletOptions.levelIndex.Value + 1; i < dashletOptions.levelPaths.Count; i++)
                        {
                            dashletOptions.levelPaths[i] = null;
                        }
                    }
                }
            }

            this.TextBoxName.Text = dashletOptions.name;
            this.TextBoxSummary.Text = dashletOptions.summary;
            // The stored relative path is turned into display text here; GetDashletOptions
            // converts it back with DisplayTextToRelativeDir.
            this.TextBoxImageFilePath.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(dashletOptions.imageFilePath, true);
            List<CDashletLevelData> list = new List<CDashletLevelData>(dashletOptions.levelPaths.Count);
            for (int i = 0; i < dashletOptions.levelPaths.Count; i++)
            {
                // Each row carries its position and its path, which is null for an empty level.
                list.Add(new CDashletLevelData(i, dashletOptions.levelPaths[i]));
            }
            this.RepeaterDashletLevels.DataSource = list;
            this.RepeaterDashletLevels.DataBind();
        }

        /// <summary>
        /// Appends an empty level and rebinds from the form's current values, so unsaved edits
        /// survive.
        /// </summary>
        protected void ButtonAddLevel_Click(object sender, EventArgs e)
        {
            try
            {
                DashletOptions dashletOptions = this.GetDashletOptions();
                dashletOptions.levelPaths.Add(null);
                this.MyDataBind(dashletOptions);
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Removes the level outright, shifting the later ones up and shortening the list by one.
        /// </summary>
        public void RemoveLevel(int levelIndex)
        {
            DashletOptions dashletOptions = this.GetDashletOptions();
            dashletOptions.levelPaths.RemoveAt(levelIndex);
            this.MyDataBind(dashletOptions);
        }

        /// <summary>
        /// Empties a level but keeps the count: the later paths move up one place and the last
        /// becomes null, so [a, b, c, d] cleared at 1 becomes [a, c, d, null].
        /// </summary>
        public void ClearLevel(int levelIndex)
        {
            DashletOptions dashletOptions = this.GetDashletOptions();
            dashletOptions.levelPaths[levelIndex] = null;
            for (int i = levelIndex; i < dashletOptions.levelPaths.Count; i++)
            {
                if (i + 1 < dashletOptions.levelPaths.Count)
                {
                    dashletOptions.levelPaths[i] = dashletOptions.levelPaths[i + 1];
                }
                else
                {
                    dashletOptions.levelPaths[i] = null;
                }
            }
            this.MyDataBind(dashletOptions);
        }

        /// <summary>
        /// When editing, the entry whose name matches the original dashlet name, ignoring case, is
        /// replaced in place, and if none matches the list is left as it is; a new dashlet is
        /// appended at the end.
        /// </summary>
        private void SaveDashlet(DashletOptions dashletOptions)
        {
            var dbo = DashboardDetailsCtrl.GetDashboardOptionsFromSession(this.Parameters.dashBoardIndex);
            if (Parameters.dashletName != null)
            {
                for (int i = 0; i < dbo.dashletOptionsList.Count; i++)
                {
                    DashletOptions opts = dbo.dashletOptionsList[i];
                    if (opts.name.ToLower() == this.Parameters.dashletName.ToLower())
                    {
                        dbo.dashletOptionsList[i] = dashletOptions;
                        break;
                    }
                }
            }
            else
            {
                dbo.dashletOptionsList.Add(dashletOptions);
            }
        }

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid includes CustomValidatorName, so a duplicate name blocks saving.
                if (this.Page.IsValid)
                {
                    DashletOptions dashletOptions = this.GetDashletOptions();
                    this.SaveDashlet(dashletOptions);
                    this.GoBack();
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Clearing the temp dictionary before redirecting keeps a later visit from picking up an
        /// old chooser snapshot; it removes every parked snapshot, not only the current one.
        /// </summary>
        private void GoBack()
        {
            this.ClearSessionDashletOptions();
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(DashboardDetails.GetRedirectAddress(this.Parameters));
        }

        protected void ButtonBrowseImage_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 marks the image field rather than a drilldown level.
                OnButtonBrowseClick(-1, eXPorter2Logic.fileManager.EFSEntryType.image);
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Snapshots the form into session under a random key, records which field is being
        /// browsed, and redirects to the file chooser with a return address that carries the key.
        /// The chooser opens at the field's current path: the image path for -1, otherwise the path
        /// of that level.
        /// </summary>
        public void OnButtonBrowseClick(int levelIndex, EFSEntryType? fsEntryType)
        {
            DashletOptions dashletOptions = this.GetDashletOptions();
            dashletOptions.levelIndex = levelIndex;
            int index = Utils.random.Next();
            SetDashletOptionsToSession(index, dashletOptions);
            DashletDetails dashletDetails = this.Page as DashletDetails;
            string redirectAddressBack = dashletDetails.GetRedirectAddress(index);
            string path = (levelIndex == -1) ? dashletOptions.imageFilePath : dashletOptions.levelPaths[levelIndex];
            HistoryManager.Redirect(ChooseAnyFileDash.GetRedirectAddress(fsEntryType, null, path, redirectAddressBack));
        }

        /// <summary>
        /// Rebuilds options from the posted form: the trimmed name, the summary as typed, the image
        /// path converted from display text, and one path per repeater row in row order. Each row's
        /// control at position 1 is taken to be a DashletLevel; a row built otherwise would throw
        /// on the GetPath call.
        /// </summary>
        private DashletOptions GetDashletOptions()
        {
            string dashletName = TextBoxName.Text.Trim();
            string dashletSummary = this.TextBoxSummary.Text;
            string imageFilePath = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(this.TextBoxImageFilePath.Text, true);
            List<string> levelPaths = new List<string>();
            foreach (RepeaterItem item in this.RepeaterDashletLevels.Items)
            {
                Control control = item.Controls[1] as DashletLevel;
                levelPaths.Add((control as DashletLevel).GetPath());
            }
            return new DashletOptions(dashletName, dashletSummary, imageFilePath, levelPaths);
        }

        /// <summary>
        /// All snapshots share one session entry, a dictionary keyed by the random index; the
        /// dictionary is created on first use and an existing key is overwritten.
        /// </summary>
        private static void SetDashletOptionsToSession(int index, DashletOptions dashletOptions)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;

            var opts = session[oldWSKeys.DashDetails_DashletTemp] as Dictionary<int, DashletOptions>;
            if (opts == null)
            {
                opts = new Dictionary<int, DashletOptions>();
                session[oldWSKeys.DashDetails_DashletTemp] = opts;
            }
            opts[index] = dashletOptions;
        }

        /// <summary>
        /// Returns null when no dictionary exists or the key is absent, which lets
        /// LocalDashletOptions fall through to its other sources.
        /// </summary>
        private static DashletOptions GetDashletOptionsFromSession(int index)
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            var opts = session[oldWSKeys.DashDetails_DashletTemp] as Dictionary<int, DashletOptions>;
            if ((opts != null) && opts.ContainsKey(index))
            {
                return opts[index];
            }
            return null;
        }

        private void ClearSessionDashletOptions()
        {
            Session[oldWSKeys.DashDetails_DashletTemp] = null;
        }

        /// <summary>
        /// Picks the options to show, in this order: the session snapshot named by the index
        /// parameter, the posted form on a postback, the dashboard's dashlet whose name matches the
        /// dashletName parameter ignoring case, and finally a new empty DashletOptions. The result
        /// is padded with null levels to at least four, so a dashlet with one level shows four
        /// rows.
        /// </summary>
        private DashletOptions LocalDashletOptions
        {
            get
            {
                DashletOptions dashletOptions = null;
                if (this.Parameters.index != null)
                {
                    dashletOptions = GetDashletOptionsFromSession(this.Parameters.index.Value);
                }
                if (dashletOptions == null)
                {
                    if (this.IsPostBack)
                    {
                        dashletOptions = this.GetDashletOptions();
                    }
                    else if (this.Parameters.dashletName != null)
                    {
                        List<DashletOptions> dbops = DashboardDetailsCtrl.GetDashboardOptionsFromSession(this.Parameters.dashBoardIndex).dashletOptionsList;
                        foreach (DashletOptions opts in dbops)
                        {
                            if (opts.name.ToLower() == this.Parameters.dashletName.ToLower())
                            {
                                dashletOptions = opts;
                                break;
                            }
                        }
                    }

                }
                if (dashletOptions == null)
                {
                    dashletOptions = new DashletOptions();
                }
                if (dashletOptions != null)
                {
                    while (dashletOptions.levelPaths.Count < 4)
                    {
                        dashletOptions.levelPaths.Add(null);
                    }
                }
                return dashletOptions;
            }
        }

        /// <summary>
        /// Works out two indexes from the current level paths and registers them as startup script
        /// for exp_dashletDetailsManager. The scan stops at the first null level, which makes
        /// lastFilledLevelIndex the one before it, or at the first path that is neither image nor
        /// HTML, which becomes downloadLevelIndex. If neither stop occurs, lastFilledLevelIndex
        /// stays Count - 1 and downloadLevelIndex stays null. For [a.html, b.png, null, null] this
        /// gives 1 and null; for four filled levels whose second is a file of another type it gives
        /// 3 and 1.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            DashletOptions dashletOptions = this.GetDashletOptions();

            var s = new System.Text.StringBuilder();


            int lastFilledLevelIndex = dashletOptions.levelPaths.Count - 1;
            int? downloadLevelIndex = null;
            for (int i = 0; i < dashletOptions.levelPaths.Count; i++)
            {
                if (dashletOptions.levelPaths[i] == null)
                {
                    lastFilledLevelIndex = i - 1;
                    break;
                }
                string extension = Path.GetExtension(dashletOptions.levelPaths[i]).ToLower();
                if ((Array.IndexOf<string>(Constants.imageExtensions, extension) < 0) && (Array.IndexOf<string>(Constants.htmlExtensions, extension) < 0))
                {
                    downloadLevelIndex = i;
                    break;
                }
            }

            s.Append(string.Format("exp_dashletDetailsManager.downloadLevelIndex = {0};\r\n", downloadLevelIndex.HasValue ? downloadLevelIndex.Value.ToString() : "null"));
            s.Append("exp_dashletDetailsManager.lastFilledLevelIndex = " + lastFilledLevelIndex.ToString() + ";\r\n");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", s.ToString(), true);

            base.OnPreRender(e);
        }

        /// <summary>
        /// Fails only when the trimmed name, ignoring case, matches another dashlet of the
        /// dashboard; keeping the dashlet's original name is always accepted, and otherwise
        /// args.IsValid keeps its incoming value.
        /// </summary>
        protected void CustomValidatorName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            string dashletName = this.TextBoxName.Text.Trim().ToLower();
            if ((this.Parameters.dashletName != null) && (this.Parameters.dashletName.ToLower() == dashletName.ToLower()))
            {
                return;
            }

            var dbo = DashboardDetailsCtrl.GetDashboardOptionsFromSession(this.Parameters.dashBoardIndex);
            foreach (var opts in dbo.dashletOptionsList)
            {
                if (opts.name.ToLower() == dashletName)
                {
                    args.IsValid = false;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Returns an empty string rather than null when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            String menuTitle = string.Empty;
            object menuTitleResource = GetLocalResourceObject("MenuTitle");
            if (menuTitleResource != null)
            {
                menuTitle = menuTitleResource.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
