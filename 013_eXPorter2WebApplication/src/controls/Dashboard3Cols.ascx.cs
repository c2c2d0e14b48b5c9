/*
 * Renders one dashboard row of up to three tiles, each with a heading, summary, image and
 * last-updated time, from a CDashboard3ColData item read from the naming container during data
 * binding. The item is kept in ViewState so that the image-button click handlers, which run on a
 * later postback, can still reach the tile data. IsClickable decides per tile whether the plain
 * Image or the ImageButton is shown, using Dashboard1Cols.GetLevelAddress with the host Dashboard
 * page's Parameters. A click repeats that lookup and then either streams a file or redirects.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class Dashboard3Cols : eXPorter2Controls.eControl
    {
        /// <summary>
        /// Registering the buttons as full postback triggers lets the click handlers write a file
        /// download straight into Response, which an asynchronous partial postback could not
        /// deliver.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //this is needed because the image and/or the whole control is inside an UpdatePanel
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(ImageButton1);
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(ImageButton2);
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(ImageButton3);
        }

        protected override void OnDataBinding(System.EventArgs e)
        {
            base.OnDataBinding(e);

            // If DataItem is not a CDashboard3ColData, the as-cast yields null, null is stored,
            // and MyDataBind leaves the control untouched.
            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            CDashboard3ColData data = dataItem as CDashboard3ColData;
            this.Dashboard3ColData = data;

            MyDataBind();
        }


        /// <summary>
        /// The key includes ClientID so several instances on one page keep separate entries.
        /// ViewState carries the item to postbacks, where the Click handlers read data1 to data3
        /// without any new data binding.
        /// </summary>
        CDashboard3ColData Dashboard3ColData
        {
            get
            {
                return ViewState["Dashboard3ColData" + ClientID] as CDashboard3ColData;
            }
            set
            {
                ViewState["Dashboard3ColData" + ClientID] = value;
            }
        }

        /// <summary>
        /// Returns false in preview mode. Otherwise a tile is clickable when GetLevelAddress yields
        /// a file, a link or both. Indexes 1 and 2 pick data1 and data2, and any other value falls
        /// to data3. The Click handlers repeat the same lookup, so the two must stay in step.
        /// </summary>
        bool IsClickable(int index)
        {
            if (Dashboard3ColData.previewMode)
                return false;

            CDashboardColData data;
            switch (index)
            {
                case 1: data = Dashboard3ColData.data1; break;
                case 2: data = Dashboard3ColData.data2; break;
                default: data = Dashboard3ColData.data3; break;
            }

            string file;
            string link = Dashboard1Cols.GetLevelAddress((this.Page as Dashboard).Parameters, data, out file);
            if (file != null || link != null)
                return true;

            return false;
        }

        void MyDataBind()
        {
            // Column 1 is read without a null check, so data1 must be present; data2 and data3 may
            // be null.
            if (Dashboard3ColData != null)
            {
                bool clickable = IsClickable(1);
                LabelHead1.Text = Dashboard3ColData.data1.name;
                LabelSummary1.Text = Dashboard3ColData.data1.summary;
                CDashImageInfo_data imageInfo = Dashboard3ColData.imageInfoData1;
                // Exactly one of Image1 and ImageButton1 receives the 260 by 133 image and is made
                // visible below, so a non-clickable tile renders as a plain picture that cannot
                // post back.
                if (!clickable)
                {
                    CDashImageInfo.ApplyTo(imageInfo, Image1, 260, 133);
                }
                else
                {
                    CDashImageInfo.ApplyTo(imageInfo, ImageButton1, 260, 133);
                }
                // Invariant culture with a 12-hour clock renders a time of 14:05:09 as 02:05:09 PM
                // after the day/month/year part. A missing time shows a dash.
                LabelLastUpdated1.Text = Dashboard3ColData.data1.lastWriteDateTime.HasValue
                ? Dashboard3ColData.data1.lastWriteDateTime.Value.ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)
                : "-";

                // An unreachable tile can still be clickable. Its client handler returns false, so
                // the browser never posts back and the Click handler does not run.
                if (!Dashboard3ColData.data1.isReachable)
                {
                    ImageButton1.OnClientClick = "return false;";
                }
                Image1.Visible = !clickable;
                ImageButton1.Visible = clickable;


                CDashImageInfo_data imageInfoData;

                // When data2 is null, each content cell of column 2 is hidden and its Empty
                // counterpart is shown instead, which keeps the three-column table layout. Column
                // 3 follows the same pattern.
                if (Dashboard3ColData.data2 != null)
                {
                    clickable = IsClickable(2);
                    LabelHead2.Text = Dashboard3ColData.data2.name;
                    LabelSummary2.Text = Dashboard3ColData.data2.summary;
                    imageInfoData = Dashboard3ColData.imageInfoData2;

                    if (!clickable)
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, Image2, 260, 133);
                    }
                    else
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, ImageButton2, 260, 133);
                    }
                    LabelLastUpdated2.Text = Dashboard3ColData.data2.lastWriteDateTime.HasValue
                    ? Dashboard3ColData.data2.lastWriteDateTime.Value.ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)
                    : "-";

                    if (!Dashboard3ColData.data2.isReachable)
                    {
                        ImageButton2.OnClientClick = "return false;";
                    }
                    Image2.Visible = !clickable;
                    ImageButton2.Visible = clickable;
                }
                else
                {
                    TdHead2.Visible = false;
                    TdHead2Empty.Visible = true;

                    TdSummary2.Visible = false;
                    TdSummary2Empty.Visible = true;

                    TdImage2.Visible = false;
                    TdImage2Empty.Visible = true;

                    TdLastUpdated2.Visible = false;
                    TdLastUpdated2Empty.Visible = true;
                }

                if (Dashboard3ColData.data3 != null)
                {
                    clickable = IsClickable(3);
                    LabelHead3.Text = Dashboard3ColData.data3.name;
                    LabelSummary3.Text = Dashboard3ColData.data3.summary;
                    imageInfoData = Dashboard3ColData.imageInfoData3;

                    if (!clickable)
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, Image3, 260, 133);
                    }
                    else
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, ImageButton3, 260, 133);
                    }
                    LabelLastUpdated3.Text = Dashboard3ColData.data3.lastWriteDateTime.HasValue
                    ? Dashboard3ColData.data3.lastWriteDateTime.Value.ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)
                    : "-";

                    if (!Dashboard3ColData.data3.isReachable)
                    {
                        ImageButton3.OnClientClick = "return false;";
                    }
                    Image3.Visible = !clickable;
                    ImageButton3.Visible = clickable;
                }
                else
                {
                    TdHead3.Visible = false;
                    TdHead3Empty.Visible = true;

                    TdSummary3.Visible = false;
                    TdSummary3Empty.Visible = true;

                    TdImage3.Visible = false;
                    TdImage3Empty.Visible = true;

                    TdLastUpdated3.Visible = false;
                    TdLastUpdated3Empty.Visible = true;
                }

                if (Dashboard3ColData.bgColor.HasValue)
                {
                    // Rebuilding the colour from its components drops any named-colour identity,
                    // so ToHtml gives a hex string. For example, R=255, G=0, B=0 becomes #FF0000,
                    // and alpha does not appear in the result.
                    Color color = (Color)Dashboard3ColData.bgColor;
                    TrHeader.Style.Add("background-color", ColorTranslator.ToHtml(Color.FromArgb(color.A, color.R, color.G, color.B)));
                }
                // The foreground colour goes to all three heading labels, whether or not their
                // columns are shown.
                if (Dashboard3ColData.fgColor.HasValue)
                {
                    Color color = (Color)Dashboard3ColData.fgColor;
                    string fgHtmlColor = ColorTranslator.ToHtml(Color.FromArgb(color.A, color.R, color.G, color.B));
                    LabelHead1.Style.Add("color", fgHtmlColor);
                    LabelHead2.Style.Add("color", fgHtmlColor);
                    LabelHead3.Style.Add("color", fgHtmlColor);
                }
            }
        }

        /// <summary>
        /// Looks up the tile's address again at click time, and a file takes precedence over a
        /// link. If SendFile reports failure, an alert shows the NoFileFound global resource, or an
        /// empty message when that resource is absent. On a page that is not a Dashboard, nothing
        /// happens.
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Page is Dashboard)
            {
                string file;
                string link = Dashboard1Cols.GetLevelAddress((this.Page as Dashboard).Parameters, Dashboard3ColData.data1, out file);
                if (file != null)
                {
                    if (!DownloadFile.SendFile(file, false, Response, Request))
                    {
                        string msg = string.Empty;
                        object o = GetGlobalResourceObject("WebResources", "NoFileFound");
                        if (o != null)
                        {
                            msg = o.ToString();
                        }
                        WebUtils.Alert(msg, "NoFileFound", (Control)ImageButton1);
                    }
                }
                else if (link != null)
                {
                    HistoryManager.Redirect(link);
                }
            }
        }

        /// <summary>
        /// Same flow as ImageButton1_Click, but for data2.
        /// </summary>
        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Page is Dashboard)
            {
                string file;
                string link = Dashboard1Cols.GetLevelAddress((this.Page as Dashboard).Parameters, Dashboard3ColData.data2, out file);
                if (file != null)
                {
                    if (!DownloadFile.SendFile(file, false, Response, Request))
                    {
                        string msg = string.Empty;
                        object o = GetGlobalResourceObject("WebResources", "NoFileFound");
                        if (o != null)
                        {
                            msg = o.ToString();
                        }
                        WebUtils.Alert(msg, "NoFileFound", (Control)ImageButton2);
                    }
                }
                else if (link != null)
                {
                    HistoryManager.Redirect(link);
                }
            }
        }

        /// <summary>
        /// Same flow as ImageButton1_Click, but for data3.
        /// </summary>
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Page is Dashboard)
            {
                string file;
                string link = Dashboard1Cols.GetLevelAddress((this.Page as Dashboard).Parameters, Dashboard3ColData.data3, out file);
                if (file != null)
                {
                    if (!DownloadFile.SendFile(file, false, Response, Request))
                    {
                        string msg = string.Empty;
                        object o = GetGlobalResourceObject("WebResources", "NoFileFound");
                        if (o != null)
                        {
                            msg = o.ToString();
                        }
                        WebUtils.Alert(msg, "NoFileFound", (Control)ImageButton3);
                    }
                }
                else if (link != null)
                {
                    HistoryManager.Redirect(link);
                }
            }
        }
    }
}
