/*
 * Edits one level of a dashlet. During data binding it takes its naming container's DataItem as
 * its level data and keeps it in ViewState, so the browse, remove and clear handlers still know
 * the level index on postback. Each handler finds the page's DashletDetailsCtrl, forwards the
 * index to it, and turns any exception into an error alert on the clicked button. MyDataBind shows
 * a localized level caption and the folder as display text, and GetPath converts the edited text
 * back into a relative directory.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.controls
{
    public partial class DashletLevel : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void ButtonBrowseLevel_Click(object sender, EventArgs e)
        {
            try
            {
                // On a page that is not DashletDetails the as-cast yields null; the resulting
                // exception lands in the catch and is shown as an alert.
                DashletDetailsCtrl ctrl = (Page as DashletDetails).GetDashletDetailsCtrl();
                ctrl.OnButtonBrowseClick(DashletLevelData.index, null);
            }
            catch (Exception ex)
            {
                string sMsg = eXPorter2Common.MyError.Print(ex);
                WebUtils.Alert(sMsg, "error", (Control)sender);
            }
        }

        protected void ButtonRemoveLevel_Click(object sender, EventArgs e)
        {
            try
            {
                DashletDetailsCtrl ctrl = (Page as DashletDetails).GetDashletDetailsCtrl();
                ctrl.RemoveLevel(DashletLevelData.index);
            }
            catch (Exception ex)
            {
                string sMsg = eXPorter2Common.MyError.Print(ex);
                WebUtils.Alert(sMsg, "error", (Control)sender);
            }

        }

        protected void ButtonClearLevel_Click(object sender, EventArgs e)
        {
            try
            {
                DashletDetailsCtrl ctrl = (Page as DashletDetails).GetDashletDetailsCtrl();
                ctrl.ClearLevel(DashletLevelData.index);
            }
            catch (Exception ex)
            {
                string sMsg = eXPorter2Common.MyError.Print(ex);
                WebUtils.Alert(sMsg, "error", (Control)sender);
            }
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // DataItem is read by name through DataBinder. An item that is not a CDashletLevelData
            // is stored as null, and MyDataBind then leaves the controls as they are.
            object customer = DataBinder.GetPropertyValue(NamingContainer, "DataItem");

            eXPorter2Common.CDashletLevelData customerData = customer as eXPorter2Common.CDashletLevelData;

            DashletLevelData = customerData;

            MyDataBind();
        }

        private eXPorter2Common.CDashletLevelData DashletLevelData
        {
            // Kept in ViewState because OnDataBinding does not run again on postback, while the
            // button handlers and OnPreRender still read the index from here.
            get { return ViewState["DashletLevelData" + ClientID] as eXPorter2Common.CDashletLevelData; }
            set { ViewState["DashletLevelData" + ClientID] = value; }
        }

        private void MyDataBind()
        {
            if (null != DashletLevelData)
            {
                LabelLevel.Text = GetLevelName(this.DashletLevelData.index);
                TextBoxFilePath.Text = eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(DashletLevelData.relFilePath, true);
                // Indices 0 to 3, the first four levels, cannot be removed, so their remove button
                // is hidden.
                if (DashletLevelData.index < 4)
                {
                    ButtonRemoveLevel.Visible = false;
                }
            }
        }

        private string GetLevelName(int index)
        {
            string defaultRes = string.Empty;
            // index is zero-based, and realIdx 1 to 10 picks a named resource key; for example,
            // index 2 gives realIdx 3 and LevelThird.
            int realIdx = index + 1;
            switch (realIdx)
            {
                case 1:
                    defaultRes = "LevelFirst";
                    break;
                case 2:
                    defaultRes = "LevelSecond";
                    break;
                case 3:
                    defaultRes = "LevelThird";
                    break;
                case 4:
                    defaultRes = "LevelFourth";
                    break;
                case 5:
                    defaultRes = "LevelFifth";
                    break;
                case 6:
                    defaultRes = "LevelSixth";
                    break;
                case 7:
                    defaultRes = "LevelSeventh";
                    break;
                case 8:
                    defaultRes = "LevelEighth";
                    break;
                case 9:
                    defaultRes = "LevelNinth";
                    break;
                case 10:
                    defaultRes = "LevelTenth";
                    break;
                default:
                    break;
            }
            string sRes = string.Empty;
            if (string.Empty != defaultRes)
            {
                object resStr = GetLocalResourceObject(defaultRes);
                // A missing named resource leaves the caption empty rather than showing the key.
                if (null != resStr)
                {
                    sRes = resStr.ToString();
                }
            }
            else
            {
                // Beyond ten, LevelDefault is used as a format string for the 1-based number; for
                // example, index 11 gives realIdx 12 in place of {0}. A missing resource gives an
                // empty caption.
                object sDefaultRes = GetLocalResourceObject("LevelDefault");
                if (null != sDefaultRes)
                {
                    sRes = sDefaultRes.ToString();
                }
                sRes = string.Format(sRes, realIdx);
            }
            return sRes;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Set on every render so the client-side browse handler receives this level's index
            // from the ViewState data. Returning its result lets that handler cancel the postback.
            ButtonBrowseLevel.OnClientClick = string.Format("return exp_dashletDetailsManager.OnBrowseButtonClick({0});", DashletLevelData.index);
            base.OnPreRender(e);
        }

        public string GetPath()
        {
            // This reverses the GenerateDisplayFolder call in MyDataBind: the shown, possibly
            // edited, folder text becomes a relative directory again, with the same true flag.
            string sPath = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxFilePath.Text, true);
            return sPath;
        }
    }
}
