/*
 * Renders one dashboard row of two tiles, each with a header, summary, image and last-update time,
 * from a CDashboard2ColData item taken from the naming container during data binding. The item is
 * stored in view state so the click handlers can still reach it on postback. For each tile,
 * IsClickable decides whether a plain image or an image button is shown. Clicking the button
 * either streams a file to the browser or redirects to a level address, both worked out by
 * Dashboard1Cols.GetLevelAddress. A missing second item swaps column two for empty cells.
 */
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.controls
{
    public partial class Dashboard2Cols : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both buttons force a full postback even inside an asynchronous update panel, which
            // the click handlers need so that SendFile can write a download into the response.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.ImageButton1);
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.ImageButton2);
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // An item of any other type leaves Dashboard2ColData null, and MyDataBind then renders
            // nothing.
            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");

            var data = dataItem as CDashboard2ColData;
            Dashboard2ColData = data;

            MyDataBind();
        }

        CDashboard2ColData Dashboard2ColData
        {
            get
            {
                // The key includes ClientID so that several instances on one page each keep their
                // own item; the getter returns null before binding.
                return this.ViewState["Dashboard2ColData" + this.ClientID] as CDashboard2ColData;
            }
            set
            {
                this.ViewState["Dashboard2ColData" + this.ClientID] = value;
            }
        }

        /// <summary>
        /// Preview mode makes every tile non-clickable. Otherwise a tile is clickable when
        /// GetLevelAddress yields either a file path or a level address for its data, which matches
        /// the two outcomes the click handlers act on. Index 1 selects data1, and any other value
        /// selects data2.
        /// </summary>
        bool IsClickable(int index)
        {
            if (Dashboard2ColData.previewMode)
            {
                return false;
            }

            var data = index == 1 ? Dashboard2ColData.data1 : Dashboard2ColData.data2;

            string tmp;
            string levelAddress = Dashboard1Cols.GetLevelAddress(((Dashboard)this.Page).Parameters, data, out tmp);

            return tmp != null || levelAddress != null;
        }

        void MyDataBind()
        {
            if (Dashboard2ColData != null)
            {
                // col 1
                bool isClickable = IsClickable(1);

                // header
                this.LabelHead1.Text = Dashboard2ColData.data1.name;

                // summary
                this.LabelSummary1.Text = Dashboard2ColData.data1.summary;

                // image
                var imageInfoData = Dashboard2ColData.imageInfoData1;

                // The image info goes to whichever control will be visible, at a fixed size of 400
                // by 204.
                if (!isClickable)
                {
                    CDashImageInfo.ApplyTo(imageInfoData, this.Image1, 400, 204);
                }
                else
                {
                    CDashImageInfo.ApplyTo(imageInfoData, this.ImageButton1, 400, 204);
                }

                // last updated
                this.LabelLastUpdated1.Text = Dashboard2ColData.data1.lastWriteDateTime != null ?
                    Dashboard2ColData.data1.lastWriteDateTime.Value.ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) :
                    "-";

                // readonly or not
                if (!Dashboard2ColData.data1.isReachable)
                {
                    // An unreachable item keeps its button, but the client script cancels the
                    // click so no postback is made.
                    this.ImageButton1.OnClientClick = "return false;";
                }

                // Exactly one of the image and the button is shown for each tile.
                this.Image1.Visible = !isClickable;
                this.ImageButton1.Visible = isClickable;

                // col 2
                if (Dashboard2ColData.data2 != null)
                {
                    // flag
                    isClickable = IsClickable(2);

                    // header
                    this.LabelHead2.Text = Dashboard2ColData.data2.name;

                    // summary
                    this.LabelSummary2.Text = Dashboard2ColData.data2.summary;

                    // image
                    imageInfoData = Dashboard2ColData.imageInfoData2;

                    if (!isClickable)
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, this.Image2, 400, 204);
                    }
                    else
                    {
                        CDashImageInfo.ApplyTo(imageInfoData, this.ImageButton2, 400, 204);
                    }

                    // last updated
                    this.LabelLastUpdated2.Text = Dashboard2ColData.data2.lastWriteDateTime != null ?
                        Dashboard2ColData.data2.lastWriteDateTime.Value.ToString("dd/MM/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) :
                        "-";

                    // readonly or not
                    if (!Dashboard2ColData.data2.isReachable)
                    {
                        this.ImageButton2.OnClientClick = "return false;";
                    }

                    this.Image2.Visible = !isClickable;
                    this.ImageButton2.Visible = isClickable;
                }
                else
                {
                    // Without a second item, each column-two cell is hidden and its empty
                    // placeholder cell is shown, which keeps the table's layout.
                    this.TdHead2.Visible = false;
                    this.TdHead2Empty.Visible = true;

                    this.TdSummary2.Visible = false;
                    this.TdSummary2Empty.Visible = true;

                    this.TdImage2.Visible = false;
                    this.TdImage2Empty.Visible = true;

                    this.TdLastUpdated2.Visible = false;
                    this.TdLastUpdated2Empty.Visible = true;
                }

                // color
                if (Dashboard2ColData.bgColor.HasValue)
                {
                    var c = Dashboard2ColData.bgColor.Value;
                    // The color is rebuilt from its channels and turned into an HTML hex string,
                    // so R 255, G 128, B 0 becomes #FF8000; alpha does not appear in the result.
                    TrHeader.Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B)));
                }

                if (Dashboard2ColData.fgColor.HasValue)
                {
                    var c = Dashboard2ColData.fgColor.Value;
                    string html = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B));
                    // The foreground color goes to both headers, including the second one when its
                    // cell is hidden.
                    LabelHead1.Style.Add("color", html);
                    LabelHead2.Style.Add("color", html);
                }
            }
        }

        /// <summary>
        /// A file path takes precedence over the level address. When a path is present the file is
        /// sent for download, and a failed send shows the NoFileFound resource text, or an empty
        /// message if the resource is missing. Otherwise a non-null address redirects through
        /// HistoryManager. Pages other than Dashboard are ignored.
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Page is Dashboard)
            {
                string filePath;
                string hash = Dashboard1Cols.GetLevelAddress(((Dashboard)this.Page).Parameters, Dashboard2ColData.data1, out filePath);

                if (filePath != null)
                {
                    if (!DownloadFile.SendFile(filePath, false, this.Response, this.Request))
                    {
                        string msg = string.Empty;
                        var temp_msg = GetGlobalResourceObject("WebResources", "NoFileFound");
                        if (temp_msg != null)
                        {
                            msg = temp_msg.ToString();
                        }

                        WebUtils.Alert(msg, "NoFileFound", this.ImageButton1);
                    }
                }
                else if (hash != null)
                {
                    HistoryManager.Redirect(hash);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the first button, applied to the second item.
        /// </summary>
        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            if (this.Page is Dashboard)
            {
                string filePath;
                string hash = Dashboard1Cols.GetLevelAddress(((Dashboard)this.Page).Parameters, Dashboard2ColData.data2, out filePath);

                if (filePath != null)
                {
                    if (!DownloadFile.SendFile(filePath, false, this.Response, this.Request))
                    {
                        string msg = string.Empty;
                        var temp_msg = GetGlobalResourceObject("WebResources", "NoFileFound");
                        if (temp_msg != null)
                        {
                            msg = temp_msg.ToString();
                        }

                        WebUtils.Alert(msg, "NoFileFound", this.ImageButton2);
                    }
                }
                else if (hash != null)
                {
                    HistoryManager.Redirect(hash);
                }
            }
        }
    }
}
