/*
 * Shows what an LP run produced: a message text and a list of download links for the exported
 * files. On the first load it fills the list from one of two sources. If the page parameters carry
 * a schedule instance id, it uses that instance's stored message and file names. Otherwise it uses
 * the export results that LPManager holds for the run just made. The repeater's ItemCreated
 * handler accepts either form of data item and turns each into a link or a "no download" row. The
 * close button sends the user back to where they came from. The host page must be an LPResult or
 * an LPResultUserProcess; any other page makes the cast give null and the parameter access throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using System.IO;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class LPExportResultsCtrl : eXPorter2Controls.eControl
    {
        #region page load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the repeater and labels as view state
            // restored them on postbacks, such as the close click.
            if (!IsPostBack)
            {
                MyDataBind();
                Page.SetFocus(ButtonClose);
            }
        }

        #endregion
        #region databind

        private void MyDataBind()
        {
            LPResultParams p;
            // Both page types carry an idScheduleInst and choose between the same two data
            // sources. Only the parameter class differs, so each branch reads its own class and
            // makes the same choice.
            if (Page is LPResult)
            {
                p = (Page as LPResult).Parameters;
                if (p.idScheduleInst.HasValue)
                {
                    MyDataBind_ViewSchedulerOutput(p.idScheduleInst.Value);
                }
                else
                {
                    MyDataBind_RunLP();
                }
                return;
            }

            LPResultUserProcessParams up = (Page as LPResultUserProcess).Parameters;
            if (up.idScheduleInst.HasValue)
            {
                MyDataBind_ViewSchedulerOutput(up.idScheduleInst.Value);
            }
            else
            {
                MyDataBind_RunLP();
            }
        }

        private void MyDataBind_ViewSchedulerOutput(int idScheduleInst)
        {
            // The database read and the File.Exists checks both run inside the Impersonator scope,
            // which is disposed when the block ends.
            using (new eXPorter2Configuration.Impersonator())
            {
                using (var adapter = AdapterManager.Create<ScheduleInstResultsTableAdapter>())
                {
                    var table = adapter.GetDataByIDScheduleInst(idScheduleInst);
                    // Only the first row for the instance is used. With no rows, nothing is bound
                    // and the labels keep their markup values.
                    if (table.Count > 0)
                    {
                        ds1.ScheduleInstResultsRow row = table[0];
                        if (!row.IsMessageHtmlNull())
                        {
                            this.lblExport.Text = row.MessageHtml;
                        }

                        List<string> filenames = null;
                        // The stored XML is turned back into a list of absolute file paths. A null
                        // column leaves the list null.
                        if (!row.IsFilenamesXmlNull()) filenames = XmlManager.XmlStringToValues(row.FilenamesXml);

                        if(filenames == null || filenames.Count == 0)
                        {
                            this.LabelLink.Visible = false;
                        }
                        else
                        {
                            // The loop walks backwards so that RemoveAt does not shift entries
                            // still waiting to be checked. With files [a, b, c] where b is
                            // missing, it checks c, removes b at index 1, then checks a.
                            for(int i=filenames.Count-1;i>=0; i--)
                            {
                                if(!File.Exists(filenames[i]))
                                {
                                    filenames.RemoveAt(i);
                                }
                            }
                        }
                        // The items bound here are plain path strings, which
                        // RepeaterResults_ItemCreated wraps with CreateForAbsFile. A null list
                        // binds no rows.
                        this.RepeaterResults.DataSource = filenames;
                        this.RepeaterResults.DataBind();
                    }
                }
            }
        }

        private void MyDataBind_RunLP()
        {
            using (new eXPorter2Configuration.Impersonator())
            {
                // A null list leaves the message label and the repeater untouched.
                List<CLPStepExportResult> list = LPManager.LPExportResults;
                if (list != null)
                {
                    // copy only SingleExportResult_Success, and check that each file exists
                    ExportWriter.GetDownloadAddressDelegate downloadAddress = new ExportWriter.GetDownloadAddressDelegate(Global.GetRedirectAddressForDownload);
                    List<SingleExportResult_Success> results = new List<SingleExportResult_Success>();
                    foreach (var res in list)
                    {
                        if (res.results != null)
                        {
                            foreach (SingleExportResult item in res.results)
                            {
                                SingleExportResult_Success success = item as SingleExportResult_Success;
                                if (success != null)
                                {
                                    bool flag = true;
                                    // Links are compared rather than paths because the same file
                                    // can be reached through different download addresses. A
                                    // result whose link matches one already kept is skipped, so
                                    // each file is listed once. The check scans the kept list for
                                    // every candidate.
                                    foreach (var existing in results) // do not put 2 links to the same file. we compare links because of possibly different dowload addresses
                                    {
                                        if (existing.LinkEquals(success, FolderManager.GetAppDirectory(), downloadAddress))
                                        {
                                            flag = false;
                                            break;
                                        }
                                    }
                                    // Besides skipping duplicates, a success is kept only if its
                                    // file, resolved against the application directory, still
                                    // exists on disk.
                                    if (flag && File.Exists(success.GetAbsFilePath(FolderManager.GetAppDirectory())))
                                    {
                                        results.Add(success);
                                    }
                                }
                            }
                        }
                        // Every step adds its printed summary to the message, including steps with
                        // no results or no successes, each followed by an HTML line break.
                        lblExport.Text += res.Print() + "<br />";
                    }
                    if (results == null || results.Count == 0)
                    {
                        LabelLink.Visible = false;
                    }
                    this.RepeaterResults.DataSource = results;
                    this.RepeaterResults.DataBind();
                }
            }
        }

        #endregion

        protected void RepeaterResults_ItemCreated(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items hold none of the named child controls, so only
            // data rows are filled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HyperLink linkImg = (HyperLink)e.Item.FindControl("HyperLinkImg");
                HyperLink linkText = (HyperLink)e.Item.FindControl("HyperLinkText");
                Image successImg = (Image)e.Item.FindControl("ImageSuccess");
                Image noDownloadImg = (Image)e.Item.FindControl("ImageNoDownload");
                Label successLabel = (Label)e.Item.FindControl("LabelFolder");
                Label noDownloadLabel = (Label)e.Item.FindControl("LabelNoDownload");

                // The data item is a SingleExportResult_Success in the run path and a path string
                // in the schedule path. When items are rebuilt from view state on a postback,
                // DataItem is null, both casts give null, and the row is left as it was restored.
                var singleExportResult = e.Item.DataItem as SingleExportResult_Success;

                if (singleExportResult == null)
                {
                    var absFile = e.Item.DataItem as String;
                    singleExportResult = (absFile != null) ? SingleExportResult_Success.CreateForAbsFile(absFile) : null;
                }

                if (singleExportResult != null)
                {
                    ExportWriter.GetDownloadAddressDelegate downloadAddress = new ExportWriter.GetDownloadAddressDelegate(Global.GetRedirectAddressForDownload);
                    if (singleExportResult.GetLink(FolderManager.GetAppDirectory(), downloadAddress) != null)
                    {
                        string link = singleExportResult.GetLink(FolderManager.GetAppDirectory(), downloadAddress);
                        linkImg.NavigateUrl = link;
                        linkText.NavigateUrl = link;
                        // The extension is lower-cased before the lookup, so a link ending in
                        // "Report.HTM" is checked as ".htm". A match opens both links in a new
                        // window, so an HTML export does not replace this page.
                        if(Array.IndexOf(Constants.htmlExtensions, Path.GetExtension(link).ToLower()) >= 0)
                        {
                            linkText.Target = "_blank";
                            linkImg.Target = "_blank";
                        }
                        linkText.Text = singleExportResult.DisplayName(FolderManager.GetAppDirectory());
                        successImg.ImageUrl = EPExportResultsCtrl.GetIconSrc(singleExportResult.ImgExtension);
                        // The folder label shows where the file lies, in display form, under the
                        // success icon.
                        successLabel.Text = EPExportResultsCtrl.GetSuccessDisplayFolder(singleExportResult.GetDisplayPath(FolderManager.GetAppDirectory()));

                        noDownloadImg.Visible = false;
                        noDownloadLabel.Visible = false;
                }
                    else
                    {
                        // A result without a link shows its message next to the no-download icon.
                        // All link and success parts are hidden, so only one of the two layouts is
                        // visible per row.
                        noDownloadImg.ImageUrl = EPExportResultsCtrl.GetIconSrc(singleExportResult.ImgExtension);
                        noDownloadLabel.Text = singleExportResult.Message;
                        linkImg.Visible = false;
                        linkText.Visible = false;
                        successImg.Visible = false;
                        successLabel.Visible = false;
                    }
                }
            }
        }

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The RuntimeVariables history entry is dropped before leaving, so later history
                // navigation does not return to the variable-entry step of this run.
                HistoryManager.EraseItemIfContains(0, "RuntimeVariables");

                if (Page is LPResult)
                {
                    LPResultParams pr = (Page as LPResult).Parameters;
                    // An explicit in-app back address wins. Otherwise the user returns to the designer or
                    // the details page.
                    if (RuntimeVariablesCtrl.IsLocalUrl(pr.back))
                    {
                        Response.Redirect(pr.back);
                    }
                    else
                    {
                        Response.Redirect(LPDesigner.GetRedirectAddress(pr));
                    }
                }
                else
                {
                    LPResultUserProcessParams pr2 = (Page as LPResultUserProcess).Parameters;
                    // A local back address wins. Otherwise the user goes to the LP details page,
                    // for the given copy when one is set and for the LP alone otherwise.
                    if (RuntimeVariablesCtrl.IsLocalUrl(pr2.back))
                    {
                        Response.Redirect(pr2.back);
                    }
                    else if (pr2.copy != null)
                    {
                        Response.Redirect(LPDetails.GetRedirectAddress(pr2.lp, pr2.copy.Value));
                    }
                    else
                    {
                        Response.Redirect(LPDetails.GetRedirectAddress(pr2.lp));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or sending the redirect is shown to the user as an
                // alert anchored on the clicked control.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
    }
}
