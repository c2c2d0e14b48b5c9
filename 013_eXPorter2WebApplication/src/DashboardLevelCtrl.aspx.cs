/*
 * Shows one level of a dashlet's drill-down chain and moves between levels. The hosting
 * DashboardLevel page supplies the parameters (dashboard, dashlet index, level). MyDataBind loads
 * the dashboard options, picks levelPaths[level] and shows it as an image, as an html page in an
 * iframe, or as nothing. Moving forward either sends the next level's file as a download, when it
 * is neither an image nor html, or redirects to the same page one level deeper. Moving back
 * redirects one level up, or to the dashboard from the first level. Button clicks, the picture
 * click and menu links all end in the same GoForward, GoBack and GoAbort methods.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class DashboardLevelCtrl : eControl
    {
        #region Page events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is nothing to bind, so the request is sent to the dashboard
            // address instead.
            if (Parameters == null)
            {
                HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);
            }
            // Control instances are created anew on each request, so the menu delegates are
            // reassigned on postbacks too. Binding and focus happen only on the first load; later
            // loads rely on view state.
            SetMenuDelegates();
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ButtonDetails);
            }
        }

        protected void ButtonDetails_Click(object sender, EventArgs e)
        {
            // Exceptions from navigation become a client alert tied to the clicked button instead
            // of an error page.
            try
            {
                GoForward();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoAbort();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        #region Parameters

        private DashboardLevelParams Parameters
        {
            get
            {
                // Read straight from the hosting page, which must be a DashboardLevel; any other
                // host makes this cast throw.
                return ((DashboardLevel)Page).Parameters;
            }
        }

        #endregion

        protected void ImageButtonContent_Click(object sender, ImageClickEventArgs e)
        {
            // The image button is only visible when a next level exists (see MyDataBind), so
            // clicking the picture drills down like the details button.
            GoForward();
        }

        #region Menu

        private void SetMenuDelegates()
        {
            // Menu links call back into this control through these delegates; when the page has no
            // menu, only the buttons navigate.
            MenuDashboardLevelCtrl menu = ((DashboardLevel)Page).GetMenu();
            if (menu != null)
            {
                menu.linkPreviousDelegate = OnLinkPreviousClick;
                menu.linkDetailsDelegate = OnLinkDetailsClick;
            }
        }

        private void OnLinkPreviousClick()
        {
            GoBack();
        }

        private void OnLinkDetailsClick()
        {
            GoForward();
        }

        #endregion

        #region Operation

        private void GoForward()
        {
            // Reloads the dashboard options on each call and inspects the next level's path.
            // Example: levelPaths has 3 entries and level is 1, so index 2 is examined. A path
            // ending in .PDF lowercases to .pdf, matches neither extension list and is streamed to
            // the client, while an image or html path falls through to the redirect to level 2.
            DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(Parameters.dash);
            if (Parameters.level + 1 < dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths.Count)
            {
                string relFilePath = dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths[Parameters.level + 1];
                if (relFilePath != null)
                {
                    if (dashboardOptions.owner != null && dashboardOptions.owner != Current.user.UserName && dashboardOptions.separateInstances)
                    {
                        // The dashboard owner is not the current user.
                        // The dashboard owner defined separate instances for each user.
                        relFilePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(relFilePath, Current.user.UserName);
                    }
                    // Lowercased before the lookup in the extension arrays, so FILE.PNG and
                    // file.png give the same result.
                    string ext = Path.GetExtension(relFilePath).ToLower();
                    if (Array.IndexOf(Constants.imageExtensions, ext) < 0 &&
                        Array.IndexOf(Constants.htmlExtensions, ext) < 0)
                    {
                        // Not an image nor an html file
                        if (!DownloadFile.SendFile(relFilePath, false, Response, Request))
                        {
                            string msg = Resources.WebResources.NoFileFound;
                            WebUtils.Alert(msg, "NoFileFound", this);
                        }
                        // Returns without redirecting: after a download, or after the alert when
                        // SendFile reports false, the user stays on this level.
                        return;
                    }
                }
            }
            HistoryManager.Redirect(DashboardLevel.GetRedirectAddress(Parameters,
                Parameters.dashletIndex, Parameters.level + 1));
        }

        private void GoAbort()
        {
            // Notifies the history manager before leaving, then goes to the dashboard address
            // built from the current parameters.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(Dashboard.GetRedirectAddress(Parameters));
        }

        private void GoBack()
        {
            // Level 0 has no previous level, so going back from it leaves the drill-down entirely.
            if (Parameters.level <= 0)
            {
                GoAbort();
            }
            else
            {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(DashboardLevel.GetRedirectAddress(Parameters,
                    Parameters.dashletIndex, Parameters.level - 1));
            }
        }

        #endregion

        // Checks if the current level has a next level.
        private bool IsClickable(DashboardOptions dashboardOptions)
        {
            // True while a later level exists. With 3 paths, level 1 gives 2 < 3, true; level 2
            // gives 3 < 3, false.
            return Parameters.level + 1 < dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths.Count;
        }

        #region DataBind

        private void MyDataBind()
        {
            // The body runs inside an Impersonator scope that the using block disposes on every
            // exit, including the early return after a successful bind. When the options, dashlet
            // index, level or path are missing or out of range, control falls through to GoAbort
            // at the end.
            using (new Impersonator())
            {
                DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(Parameters.dash);

                // The owner and the separate-instance flag are copied onto DashboardParamsManager
                // before the range checks, so they are set even when the bind then aborts.
                DashboardParamsManager.dashboardOwner = dashboardOptions.owner;
                DashboardParamsManager.maintainSeparateInstances = dashboardOptions.separateInstances;
                if (dashboardOptions.dashletOptionsList != null
                    && Parameters.dashletIndex >= 0 && Parameters.dashletIndex < dashboardOptions.dashletOptionsList.Count
                    && dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths != null
                    && Parameters.level >= 0 && Parameters.level < dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths.Count)
                {
                    DashletOptions dashletOptions = dashboardOptions.dashletOptionsList[Parameters.dashletIndex];
                    string relFilePath = dashletOptions.levelPaths[Parameters.level];
                    if (relFilePath != null)
                    {
                        string ext = Path.GetExtension(relFilePath).ToLower();
                        if (Array.IndexOf(Constants.imageExtensions, ext) >= 0)
                        {
                            // An image
                            CDashImageInfo imageInfo = DashboardManager.GetImageInfo(relFilePath);
                            // Whether the image acts as a button depends only on whether a next
                            // level exists. The image info goes to whichever of the two controls
                            // will be visible.
                            bool clickable = IsClickable(dashboardOptions);
                            if (clickable)
                            {
                                imageInfo.ApplyTo(ImageButtonContent, null, null);
                            }
                            else
                            {
                                imageInfo.ApplyTo(ImageContent, null, null);
                            }
                            ImageContent.Visible = !clickable;
                            ImageButtonContent.Visible = clickable;
                            IFrameContent.Visible = false;
                        }
                        else if (Array.IndexOf(Constants.htmlExtensions, ext) >= 0)
                        {
                            // An html file
                            if(dashboardOptions.owner != null && dashboardOptions.owner != Current.user.UserName
                             && dashboardOptions.separateInstances)
                            {
                                // The dashboard owner is not the current user.
                                // The dashboard owner defined separate instances for each user.
                                relFilePath = eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(relFilePath,
                                    Current.user.UserName);
                            }
                            // The iframe is used only when the resolved file exists on disk.
                            // Otherwise both image controls get the not-found picture and the
                            // iframe is hidden, leaving image visibility as set in markup.
                            string absPath = FolderManager.GetAbsolutePath(relFilePath);
                            if (File.Exists(absPath))
                            {
                                IFrameContent.Attributes["src"] = DashHtml.GetRedirectAddress(absPath, relFilePath);
                                ImageButtonContent.Visible = false;
                                ImageContent.Visible = false;
                            }
                            else
                            {
                                ImageButtonContent.ImageUrl = "~/images/filenotfound.gif";
                                ImageContent.ImageUrl = "~/images/filenotfound.gif";
                                IFrameContent.Visible = false;
                            }
                        }
                        else
                        {
                            // Any other file type shows no content here; ImageContent keeps its
                            // markup visibility.
                            IFrameContent.Visible = false;
                            ImageButtonContent.Visible = false;
                        }
                        // When the next level will be a download rather than a page, the details
                        // button and the menu item are relabelled so the click's effect is stated.
                        // The button is also widened to 120 pixels.
                        if (Parameters.level + 1 < dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths.Count)
                        {
                            string nextRelFilePath = dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths[Parameters.level + 1];
                            if (nextRelFilePath != null)
                            {
                                string nextExt = Path.GetExtension(nextRelFilePath).ToLower();
                                if (Array.IndexOf(Constants.imageExtensions, nextExt) < 0 &&
                                    Array.IndexOf(Constants.htmlExtensions, nextExt) < 0)
                                {
                                    // A file
                                    string msg = "Download Details";
                                    ButtonDetails.Text = msg;
                                    ButtonDetails.Width = new Unit(120, UnitType.Pixel);
                                    var menu = ((DashboardLevel)Page).GetMenu();
                                    if (menu != null)
                                    {
                                        menu.SetDetailsButtonName(msg);
                                    }
                                }
                            }
                        }
                        // On the last level there is nothing to drill into, so both the button and
                        // the menu's details item are disabled.
                        if (Parameters.level + 1 >= dashboardOptions.dashletOptionsList[Parameters.dashletIndex].levelPaths.Count)
                        {
                            ButtonDetails.Enabled = false;
                            var menu = ((DashboardLevel)Page).GetMenu();
                            if (menu != null)
                            {
                                menu.DisableDetailsButton();
                            }
                        }
                        LabelTitle2.Text = dashboardOptions.dashletOptionsList[Parameters.dashletIndex].name;
                        if (dashboardOptions.bgColor.HasValue)
                        {
                            Color bgColor = dashboardOptions.bgColor.Value;
                            // Rebuilding the color with Color.FromArgb drops any named-color
                            // identity, so ColorTranslator.ToHtml returns a hex string rather than
                            // a name. For example, Color.Red becomes #FF0000, and alpha is not
                            // carried into that string.
                            TrHeader.Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml
                                (Color.FromArgb(bgColor.A, bgColor.R, bgColor.G, bgColor.B)));
                        }
                        if (dashboardOptions.fgColor.HasValue)
                        {
                            Color fgColor = dashboardOptions.fgColor.Value;
                            string fg = System.Drawing.ColorTranslator.ToHtml
                                (Color.FromArgb(fgColor.A, fgColor.R, fgColor.G, fgColor.B));
                            LabelTitle1.Style.Add("color", fg);
                            LabelTitle2.Style.Add("color", fg);
                        }
                        // This return skips the GoAbort below, which is reached only when a check
                        // above fails.
                        return;
                    }
                }
            }
            GoAbort();
        }

        #endregion

        public string GetMenuTitle()
        {
            // Stays empty when the local resource has no MenuTitle entry.
            string title = string.Empty;
            Object oTitle = GetLocalResourceObject("MenuTitle");
            if (oTitle != null)
            {
                title = oTitle.ToString();
            }
            return title;
        }
        public Object GetPageTitle()
        {
            // Returns the resource object as is, which may be null.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
