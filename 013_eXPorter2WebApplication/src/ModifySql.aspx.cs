/*
 * Page shell for the SQL editor of the designer, with the query parameters the designer pages
 * share. EPDesignerParams.Gather reads selColTab, view or ep, and dictName from the request into
 * the static DesignerParamsManager state. It lets the page go on when a dictionary is named or the
 * page is exempt, and otherwise redirects to the designer start. Print writes that state back as a
 * query string, so Gather and Print round-trip between pages.
 */
using System;
using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {

    public class ModifySql : eXPorter2Page<ModifySqlParams> {

        protected ModifySqlCtrl ModifySql1;

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ModifySql1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars) {
            return string.Format("~/designer/ModifySql.aspx{0}", pars.Print());
        }

        public override string GetMenuTitle() {
            return ModifySql1.GetMenuTitle();
        }

    }

    public class EPDesignerParams : IGather {

        public bool selColTab = true;

        public virtual bool Gather() {

            // Only a value equal to "false" in any case turns this off. "False" does, while "
            // false" with a space keeps it true.
            selColTab = true;
            string strSelColTab = WebUtils.Request("selColTab");
            if (strSelColTab != null && strSelColTab.Trim() != string.Empty && strSelColTab.ToLower() == "false") {
                selColTab = false;
            }

            // The static report fields are cleared on every gather so values from an earlier
            // request do not carry over. A view name takes precedence over an ep name when both
            // are given.
            DesignerParamsManager.reportName = null;
            DesignerParamsManager.reportType = EReport.none;
            DesignerParamsManager.dictName = null;
            string viewNameInUrl = WebUtils.Request("view");
            if (viewNameInUrl != null && viewNameInUrl.Trim() != string.Empty) {

                DesignerParamsManager.reportName = viewNameInUrl;
                DesignerParamsManager.reportType = EReport.view;

            } else {

                string epNameInUrl = WebUtils.Request("ep");
                if (epNameInUrl != null && epNameInUrl.Trim() != string.Empty) {

                    DesignerParamsManager.reportName = epNameInUrl;
                    DesignerParamsManager.reportType = EReport.ep;

                }

            }

            // A named dictionary refreshes the report details and always lets the page proceed.
            string dictNameInUrl = WebUtils.Request("dictName");
            if (dictNameInUrl != null && dictNameInUrl.Trim() != string.Empty) {

                DesignerParamsManager.dictName = dictNameInUrl;
                DesignerParamsManager.RefreshReportDetails();
                return true;

            }
            
            // Without a dictionary, only these pages proceed, with an empty dictName. Any other
            // page is redirected to the designer with default parameters, and false tells the
            // caller to stop.
            string[] notRedirectMeExcepts = {
                        "epdesigner"
                        , "filemanagement"
                        , "settings"
                                            };

            string filenameWithoutExt = System.IO.Path.GetFileNameWithoutExtension(System.Web.HttpContext.Current.Request.Path).ToLower();
            bool amINotToRedirect = Array.IndexOf(notRedirectMeExcepts, filenameWithoutExt) >= 0;
            if (amINotToRedirect) {
                DesignerParamsManager.dictName = string.Empty;
                return true;
            }

            HistoryManager.Redirect(EPDesigner.GetRedirectAddress(new EPDesignerParams()));
            return false;

        }

        /// <summary>
        /// Always starts with "?", so callers append further parameters with "&amp;". selColTab
        /// prints as "True" or "False", which Gather reads back case-insensitively. The ep or view
        /// part is added only for those report types, giving for example
        /// "?selColTab=True&amp;dictName=Sales&amp;ep=Q1".
        /// </summary>
        public virtual string Print() {

            string urlPart = string.Empty;
            if (DesignerParamsManager.reportType == EReport.ep) {
                urlPart = string.Format("&ep={0}", Utils.UrlEncode(DesignerParamsManager.reportName));
            } else if (DesignerParamsManager.reportType == EReport.view) {
                urlPart = string.Format("&view={0}", Utils.UrlEncode(DesignerParamsManager.reportName));
            }

            string ret = string.Format("?selColTab={0}&dictName={1}{2}"
                , selColTab
                , Utils.UrlEncode(DesignerParamsManager.dictName)
                , urlPart
            );

            return ret;

        }

    }

    public class ModifySqlParams : EPDesignerParams {

    }

}
