/*
 * Fills one chart panel inside a data-bound container. OnDataBinding reads the container's
 * DataItem and picks a path by its type. A Drilldown, or an int preview index, is shown in
 * single-chart mode. A DrilldownSetItem is shown as one chart of a set, with its position and the
 * current user's display sequence. Every path narrows through the MyDataBind overloads to the last
 * one, which sets the labels, the index CSS class, the download link and the side panels. The
 * download link comes from GetFileDownloadInfo, which checks under impersonation whether the Excel
 * output file exists on disk.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using System.IO;
using eXPorter2Configuration;
using eXPorter2Logic.report;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public partial class ChartCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // DataBinder reads DataItem by reflection from the naming container, so this control
            // must sit inside a data-bound item that exposes that property.
            object dataItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");

            //in this page it is a drilldown or a integer
            Drilldown drilldown = dataItem as Drilldown;
            if (drilldown != null)
            {
                int chartIdx = 0;
                int displaySeq = 0;
                bool singleChartMode = true;
                MyDataBind(drilldown, chartIdx, displaySeq, singleChartMode);
                return;
            }

            int previewIdx;
            // An int DataItem is a preview index and is unboxed here. It is tested before the
            // DrilldownSetItem case.
            if (dataItem is int)
            {
                previewIdx = (int)dataItem;  
                MyDataBind_Preview(previewIdx);
                return;
            }                
            
            
            //in this page it is DrdilldownSetItem
            DrilldownSetItem item = dataItem as DrilldownSetItem;
            if (item != null)
            {
                MyDataBind(item);
                return;
            }
                
        }

        private void MyDataBind(DrilldownSetItem drilldownSetItem)
        {
            // The chart index is the item's zero-based position in its set, so the third item
            // gives 2. It also ends up in the EXP_wholeChartIdx_ CSS class.
            int chartIdx = drilldownSetItem.DrilldownSet.DrilldownSetItems.IndexOf(drilldownSetItem);
            int displaySeq = drilldownSetItem.GetSequence(Current.user.UserName);
            
            MyDataBind(drilldownSetItem.Drilldown, chartIdx, displaySeq, false);
        }


        private void MyDataBind(Drilldown drilldown, int chartIdx, int displaySeq, bool singleChartMode)
        {
            string chartDataUrl = GetChartOptions.GetRedirectAddress_forLink(drilldown.IDDrilldown);
            MyDataBind(chartDataUrl, drilldown, chartIdx, displaySeq, singleChartMode);
        }

        /// <summary>
        /// Resolves the state from the "index" request value. The edit-state store is checked
        /// before the customization store, so an index present in both yields the edit state.
        /// int.Parse throws if the value is missing or not numeric.
        /// </summary>
        private DrilldownEditOrCustState drilldownEditOrCustState
        {
            get
            {
                int stateIndex = int.Parse(Request["index"]);

                if (DrilldownEditStateProvider.userInstance.Has(stateIndex))
                    return DrilldownEditStateProvider.userInstance.Get(stateIndex);

                if (DrilldownCustStateProvider.userInstance.Has(stateIndex))
                    return DrilldownCustStateProvider.userInstance.Get(stateIndex);

                throw new NoDDEditStateException("No drilldown state found.");
            }
        }

        private void MyDataBind_Preview(int previewIdx)
        {
            string chartDataUrl = GetChartOptions.GetRedirectAddress_forLink(Request["index"], previewIdx);            
            // Each read of drilldownEditOrCustState parses the request and looks up the stores
            // again, so these lines repeat that lookup three times.
            EP ep = drilldownEditOrCustState.ep;
            // A null or empty name shows as "Unnamed drilldown".
            string dname = string.IsNullOrEmpty(drilldownEditOrCustState.drilldownName) ?
                "Unnamed drilldown" : drilldownEditOrCustState.drilldownName;

            int chartIdx = 0;
            int displaySeq = 0;
            bool singleChartMode = true;

            MyDataBind(chartDataUrl, dname, ep, chartIdx, displaySeq, singleChartMode);
        }

        private void MyDataBind(string chartDataUrl, Drilldown drilldown, int chartIdx, int displaySeq, bool singleChartMode)
        {
            // The EP is reached through the first layer's group column, report table and report,
            // so the drilldown needs at least one layer.
            EP ep = drilldown.DrilldownLayers[0].DrilldownGroupColumn.
                ReportColumn.ReportTable.Report.EP;

            // Only this path sets lblIdDrilldown. The preview path leaves it as it was.
            lblIdDrilldown.Text = drilldown.IDDrilldown.ToString();

            MyDataBind(chartDataUrl, drilldown.Name, ep, chartIdx, displaySeq, singleChartMode);
        }

        private void MyDataBind(string chartDataUrl, string drilldownName, EP ep, int chartIdx, 
            int displaySeq, bool singleChartMode)
        {
            this.lblTitle.Text = drilldownName;
            this.lblChartDataUrl.Text = chartDataUrl;
            this.lblOrderSeq.Text = displaySeq.ToString();

            // The leading space keeps any existing classes. Index 2 adds the class
            // "EXP_wholeChartIdx_2".
            pnlWholeChart.CssClass += " EXP_wholeChartIdx_" + chartIdx;
            FileDownloadInfo fi = GetFileDownloadInfo(ep);
            imgDownload.ToolTip = fi.fileDisplayName;
            // With no URL, the onclick handler returns false, so the link does nothing when
            // clicked.
            if (!String.IsNullOrEmpty(fi.fileUrl))
                lnkDownload.NavigateUrl = fi.fileUrl;
            else
                lnkDownload.Attributes["onclick"] = "javascript: return false;";

            // Exactly one of the two side panels is shown. Single-chart mode gets the disabled
            // variant.
            pnlSideRight.Visible = !singleChartMode;
            pnlSideRightDisabled.Visible = singleChartMode;
        }        


        private FileDownloadInfo GetFileDownloadInfo(EP ep)
        {
            // These defaults are returned unchanged when the report has no Excel output.
            string displayFilename = "No Excel output defined.";
            string url = "";

            if (ep.Report.EPExcel != null)
            {
                // The file path is resolved and checked while the Impersonator is active. It is
                // disposed at the end of the using block.
                using (new Impersonator())
                {
                    // AllowMacros picks the extension: Filename "Sales" with macros becomes
                    // "Sales.xlsm", and without macros becomes "Sales.xlsx".
                    string fileExtension = ep.Report.EPExcel.AllowMacros ? ".xlsm" : ".xlsx";
                    string relativePath = CopyManager.MakePath(ep.Report.EPExcel.DestFolder,
                        ep.Report.EPExcel.Filename, fileExtension);
                    string absPath = FolderManager.GetAbsolutePath(relativePath);

                    displayFilename = ep.Report.EPExcel.Filename + fileExtension;

                    // A URL is produced only when the file exists. Otherwise the display name gets
                    // a suffix, for example "Sales.xlsx (file not found)", and the URL stays
                    // empty.
                    if (File.Exists(absPath))
                    {
                        url = Global.GetRedirectAddressForDownload(ep.Report.EPExcel.Filename + fileExtension,
                            ep.Report.EPExcel.DestFolder);                   
                    }
                    else
                    {
                        displayFilename += " (file not found)";
                    }
                }
            }

            return new FileDownloadInfo(displayFilename, url);
        }
    }


    /// <summary>
    /// Holds the tooltip text and the download URL; an empty URL means there is no link.
    /// </summary>
    public class FileDownloadInfo
    {
        public string fileDisplayName;
        public string fileUrl;

        public FileDownloadInfo(string fileDisplayName, string fileUrl)
        {
            this.fileDisplayName = fileDisplayName;
            this.fileUrl = fileUrl;
        }
    }
}
