/*
 * Renders a dashboard header and its dashlets as a 1-, 2- or 3-column grid, taking the options
 * either from the dashboard named in the Dashboard page's parameters or, on a PreviewDashboard
 * page, from the session by dashboard index. On the first request Page_Load chooses the source,
 * the parameter overload handles the logo and the case with no dashboard, and the options overload
 * sets header text, colours and refresh visibility, then hands off to the column binder that
 * matches numOfColumns. Each column binder builds one row object per repeater line from
 * DashboardManager data and binds it. The refresh button reloads the options and redirects either
 * to a runtime-variables page or straight to the running dashboard.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using eXPorter2Common;
    using eXPorter2Logic;
    using eXPorter2WebApplication.WebLogic;
    using System.Drawing;
    using eXPorter2Controls;
    using eXPorter2Logic.dashboard;
    using eXPorter2Logic.lp;
    using System.Web.UI.HtmlControls;

    public partial class DashboardCtrl : eControl
    {
        #region page events

        /// <summary>
        /// The page_ load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding and focus happen only on the first request; on postbacks the repeaters keep
            // their ViewState-restored rows.
            if (!IsPostBack)
            {
                if (Page is Dashboard)
                {
                    DashboardParams Parameters = (Page as Dashboard).Parameters;

                    MyDataBind(Parameters);
                }
                else
                {
                    // Any page that is not a Dashboard is treated as a PreviewDashboard, whose
                    // options come from the session and whose right-hand header panel is hidden.
                    int dashboardIndex = (Page as PreviewDashboard).Parameters.dashBoardIndex.Value;
                    DashboardOptions dashboardOptions = DashboardDetailsCtrl.GetDashboardOptionsFromSession(dashboardIndex);

                    MyDataBind(dashboardOptions);
                    PanelHeaderRight.Visible = false;
                }

                Page.SetFocus(this.ButtonSetDefault);
            }

            // These offsets run on every request, postbacks included, because inline styles added
            // here are not kept from one request to the next.
            if (!Request.Browser.IsBrowser("IE"))
            {
                this.ButtonRefresh.Style.Add("position", "relative");
                this.ButtonRefresh.Style.Add("top", "-3px");
                this.ButtonSetDefault.Style.Add("position", "relative");
                this.ButtonSetDefault.Style.Add("top", "-3px");
            }
        }

        #endregion

        /// <summary>
        /// With no dashboard in the parameters nothing is bound: the header is hidden and the
        /// master menu's refresh button is removed, since there is nothing to refresh.
        /// </summary>
        private void MyDataBind(DashboardParams Parameters )
        {
            DashboardOptions dashboardOptions;

            if(Parameters.dash != null)
            {
                dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(Parameters.dash);

                // A null path means the dashboard has no logo of its own, and the master keeps its
                // current one.
                string relativeFilePath = CLogoManager.GetDashboardLogoRelativeFilePath(Parameters.dash);
                if (relativeFilePath != null)
                {
                    eXPorter2Dashboard master = Page.Master as eXPorter2Dashboard;
                    if (master != null)
                        master.SetLogoUrl(relativeFilePath);
                }

                MyDataBind(dashboardOptions);
            }
            else
            {
                this.PanelHeader.Visible = false;
                eXPorter2Dashboard master = Page.Master as eXPorter2Dashboard;
                if (master != null)
                {
                    MenuDashboardDesignerCtrl menu = master.GetMenu() as MenuDashboardDesignerCtrl;
                    if (menu != null)
                    {
                        menu.HideRefreshButton();
                    }
                }
            }
        }

        private void MyDataBind(DashboardOptions dashboardOptions)
        {
            // Owner and separate-instance flag are written into DashboardParamsManager before any
            // dashlet data is created, so the DashboardManager calls in the column binders run
            // after these values are set.
            DashboardParamsManager.dashboardOwner = dashboardOptions.owner;
            DashboardParamsManager.maintainSeparateInstances = dashboardOptions.separateInstances;

            this.LabelDashboardName.Text = dashboardOptions.dashboardName;

            this.LabelDashboardSummary.Text = dashboardOptions.summary;

            if(dashboardOptions.bgColor.HasValue)
            {
                Color c = dashboardOptions.bgColor.Value;
                // Rebuilding the colour from its A, R, G, B parts drops any named-colour identity,
                // so ToHtml returns hex rather than a name; Color.Red would give "Red", but the
                // rebuilt colour gives "#FF0000", and the alpha is lost.
                TrHeader.Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B)));
            }
            if (dashboardOptions.fgColor.HasValue)
            {
                Color c = dashboardOptions.fgColor.Value;
                string fgColor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B));

                LabelHeaderStart.Style.Add("color", fgColor);
                LabelDashboardName.Style.Add("color", fgColor);
            }

            // Refresh stays available to the owner always, and to other users only when
            // allowRefresh is set; hiding it also hides the bar label beside it and the menu's
            // refresh entry.
            if (dashboardOptions.owner != Current.user.UserName && !dashboardOptions.allowRefresh)
            {
                ButtonRefresh.Visible = false;
                lblBar.Visible = false;
                eXPorter2Dashboard master = Page.Master as eXPorter2Dashboard;
                if (master != null)
                {
                    MenuDashboardDesignerCtrl menu = master.GetMenu() as MenuDashboardDesignerCtrl;
                    if (menu != null)
                    {
                        menu.HideRefreshButton();
                    }
                }

            }

            // A column count other than 1, 2 or 3 leaves all three repeaters as they are and binds
            // no dashlets.
            switch (dashboardOptions.numOfColumns)
            {
                default:
                    break;
                case 1:
                    MyDataBind1Col(dashboardOptions);
                    break;
                case 2:
                    MyDataBind2Col(dashboardOptions);
                    break;
                case 3:
                    MyDataBind3Col(dashboardOptions);
                    break;
            }
        }

        private void MyDataBind1Col(DashboardOptions dashboardOptions)
        {
            List<CDashboard1ColData> data1Col = new List<CDashboard1ColData>();
            // Each dashlet gets its own row, and its position i in dashletOptionsList is passed on
            // as its index; an empty list still makes the repeater visible, with no rows.
            for (int i = 0; i < dashboardOptions.dashletOptionsList.Count; i++)
            {
                CDashboardColData colData = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i], i);
                CDashImageInfo imageInfo = DashboardManager.GetImageInfo(colData.relImageSrc);
                DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData);
                data1Col.Add(new CDashboard1ColData(colData, dashboardOptions, PreviewMode, imageInfo.data));
            }

            this.Repeater1Col.Visible = true;
            this.Repeater1Col.DataSource = data1Col;
            this.Repeater1Col.DataBind();
        }

        private void MyDataBind2Col(DashboardOptions dashboardOptions)
        {
            List<CDashboard2ColData> data2Col = new List<CDashboard2ColData>();
            // Dashlets are taken in pairs by position; with 5 dashlets the rows are (0,1), (2,3)
            // and (4,null), and a missing second cell gets null data and null image data.
            for (int i = 0; i < dashboardOptions.dashletOptionsList.Count; i += 2)
            {
                CDashboardColData colData = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i], i);
                CDashImageInfo imageInfo = DashboardManager.GetImageInfo(colData.relImageSrc);
                DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData);
                CDashboardColData colData2 = null;
                CDashImageInfo imageInfo2 = null;

                if((i + 1) < dashboardOptions.dashletOptionsList.Count)
                {
                    colData2 = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i + 1], i + 1);
                    imageInfo2 = DashboardManager.GetImageInfo(colData2.relImageSrc);
                    DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData2);
                }
                data2Col.Add(new CDashboard2ColData(colData, colData2, dashboardOptions, PreviewMode, imageInfo.data, (imageInfo2 == null)? null: imageInfo2.data));
            }

            this.Repeater2Col.Visible = true;
            this.Repeater2Col.DataSource = data2Col;
            this.Repeater2Col.DataBind();
        }

        private void MyDataBind3Col(DashboardOptions dashboardOptions)
        {
            List<CDashboard3ColData> data3Col = new List<CDashboard3ColData>();
            // Dashlets are taken in threes; with 5 dashlets the rows are (0,1,2) and (3,4,null).
            // The third slot is checked only inside the second, because i+2 < Count already
            // implies i+1 < Count.
            for (int i = 0; i < dashboardOptions.dashletOptionsList.Count; i += 3)
            {
                CDashboardColData colData = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i], i);
                CDashImageInfo imageInfo = DashboardManager.GetImageInfo(colData.relImageSrc);
                DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData);
                CDashboardColData colData2 = null;
                CDashImageInfo imageInfo2 = null;
                CDashboardColData colData3 = null;
                CDashImageInfo imageInfo3 = null;

                if ((i + 1) < dashboardOptions.dashletOptionsList.Count)
                {
                    colData2 = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i + 1], i + 1);
                    imageInfo2 = DashboardManager.GetImageInfo(colData2.relImageSrc);
                    DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData2);

                    if ((i + 2) < dashboardOptions.dashletOptionsList.Count)
                    {
                        colData3 = DashboardManager.CreateDashboardColData(dashboardOptions.dashletOptionsList[i + 2], i + 2);
                        imageInfo3 = DashboardManager.GetImageInfo(colData3.relImageSrc);
                        DashboardManager.FillLevelAddress(dashboardOptions.dashboardName, colData3);
                    }
                }
                data3Col.Add(new CDashboard3ColData(colData, colData2, colData3, dashboardOptions, PreviewMode, imageInfo.data, (imageInfo2 == null) ? null : imageInfo2.data, (imageInfo3 == null) ? null : imageInfo3.data));
            }

            this.Repeater3Col.Visible = true;
            this.Repeater3Col.DataSource = data3Col;
            this.Repeater3Col.DataBind();
        }

        protected void ButtonRefresh_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                OnRefresh();
            }
            catch (Exception ex)
            {
                // Any failure, including one during the redirect inside OnRefresh, is shown as an
                // alert tied to the refresh button instead of reaching the page.
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonRefresh);
            }
        }

        protected void ButtonSetDefault_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Stores the dashboard identifier from the Dashboard page's parameters as the
                // current user's default dashboard.
                Current.user.DefaultDashboard = (Page as Dashboard).Parameters.dash;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonSetDefault);
            }
        }

        /// <summary>
        /// Returns true at the first related LP whose variable-set list is non-empty, so later LPs
        /// are not opened; a null or empty relatedLPs list gives false.
        /// </summary>
        private bool HasDashboardRuntimaVars(DashboardOptions dashOptions)
        {
            if (dashOptions.relatedLPs != null && dashOptions.relatedLPs.Count > 0)
            {
                foreach (string lpUid in dashOptions.relatedLPs)
                {
                    LPLineSet lpSet = LPManager.OpenLP(lpUid, false);
                    List<LPVariableSet> runtimeVars = LPManager.LoadLPVariableSetList(lpUid, lpSet, (int?)null);

                    if (runtimeVars != null && runtimeVars.Count > 0)
                        return true;
                }
            }
            return false;
        }

        public void OnRefresh()
        {
            // The options are loaded again from the dashboard identifier, not taken from what was
            // bound, so the decision uses the stored related LPs as they are now.
            DashboardParams dashboardParams = (Page as Dashboard).Parameters;

            DashboardOptions dashOptions = DashboardDetailsCtrl.LoadDashboardOptions(dashboardParams.dash);
            bool hasDashboardRuntimeVars = HasDashboardRuntimaVars(dashOptions);

            // Dashboards whose LPs define runtime variables go first to the page that collects
            // those values; others run directly, with null passed as the second argument.
            if (hasDashboardRuntimeVars)
            {
                HistoryManager.Redirect(RuntimeVariablesDashboards.GetRedirectAddress(dashboardParams));
            }
            else
            {
                HistoryManager.Redirect(RunningDash.GetRedirectAddress(dashboardParams, null));
            }
        }

        #region PreviewMode

        /// <summary>
        /// Kept in ViewState so the value survives postbacks; unset it reads as false. It is passed
        /// into every row object, so it must be set before this control's first Load to affect what
        /// is bound.
        /// </summary>
        public bool PreviewMode
        {
            get
            {
                object o = ViewState["PreviewMode"];
                return (o == null) ? false : (bool)o;
            }
            set
            {
                ViewState["PreviewMode"] = value;
            }
        }
        #endregion
    }
}
