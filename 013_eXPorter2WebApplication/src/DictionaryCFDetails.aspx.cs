/*
 * Hosts the dictionary CF details control and builds the addresses that lead to this page.
 * Page_Load takes the page title from the control on every request, and GetMenuTitle also forwards
 * to the control. Both GetRedirectAddress overloads put the data source fields and the page index
 * into the query string, and add cmd and dictName when a command is set. The parameter classes
 * read pageIdx and artId from the request before the base Gather runs, so the detail parameters
 * carry both values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Flan;
using Flan.Controls;
using eXPorter2Logic;
using eXPorter2Common;
using AjaxControlToolkit;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class DictionaryCFDetails : eXPorter2Page<DictionaryCFDetailsParams> {
        //----------------------------------------------------------------------------------
		/*si richiancia ogni volta devo ridare i titoli, infatti non memorizzo la stringa ma il controllo e poi richiamo il metodo
		di quest'ultimo per riprendere il titolo*/
		protected void Page_Load(object sender, EventArgs e) {
			SetTitle(DictionaryCFDetails1.GetPageTitle());
		}
		//----------------------------------------------------------------------------------
        public static string GetRedirectAddress(DictionaryCFParams dictCFParams, int artId) {
            // A missing page index becomes an empty string, so the query still carries "pageIdx="
            // with no value.
            string strPageIdx = (dictCFParams.pageIdx.HasValue ? dictCFParams.pageIdx.Value.ToString() : string.Empty);
            if(dictCFParams.cmd == ECmd.None) {
                return Utils.BuildUrl("~/admin/DictionaryCFDetails.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&artId={3}&pageIdx={4}", dictCFParams.dsnName, dictCFParams.dsnDriver, dictCFParams.driverName, artId, strPageIdx);
            } else {
                // Every command other than None and Update is sent as "based".
                string strCmd = ((dictCFParams.cmd == ECmd.Update) ? "update" : "based");
                return Utils.BuildUrl("~/admin/DictionaryCFDetails.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&artId={5}&pageIdx={6}", strCmd, dictCFParams.dictName, dictCFParams.dsnName, dictCFParams.dsnDriver, dictCFParams.driverName, artId, strPageIdx);
            }
        }

        /// <summary>
        /// Same address as the overload above, but with no artId in the query string.
        /// </summary>
        public static string GetRedirectAddress(DictionaryCFParams dictCFParams) {
            string strPageIdx = (dictCFParams.pageIdx.HasValue ? dictCFParams.pageIdx.Value.ToString() : string.Empty);
            if (dictCFParams.cmd == ECmd.None) {
                return Utils.BuildUrl("~/admin/DictionaryCFDetails.aspx?dsnName={0}&dsnDriver={1}&driverName={2}&pageIdx={3}", dictCFParams.dsnName, dictCFParams.dsnDriver, dictCFParams.driverName, strPageIdx);
            } else {
                string strCmd = ((dictCFParams.cmd == ECmd.Update) ? "update" : "based");
                return Utils.BuildUrl("~/admin/DictionaryCFDetails.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}&pageIdx={5}", strCmd, dictCFParams.dictName, dictCFParams.dsnName, dictCFParams.dsnDriver, dictCFParams.driverName, strPageIdx);
            }
        }

        public override string GetMenuTitle() {
            return DictionaryCFDetails1.GetMenuTitle();
        }
    }

    public class DictionaryCFParams : SelectTablesParams {
        /// <summary>
        /// Stays null when the request has no usable pageIdx.
        /// </summary>
        public int? pageIdx = null;

        public override bool Gather() {
            string strpageIdx = WebUtils.Request("pageIdx");
            int pageIdx;
            // Blank, missing or non-numeric values such as "abc" leave pageIdx null and do not
            // make Gather fail.
            if(strpageIdx != null && strpageIdx.Trim() != string.Empty && Int32.TryParse(strpageIdx, out pageIdx)) {
                this.pageIdx = pageIdx;
            }
            // Only the base class decides the result, so a bad pageIdx never turns Gather into a
            // failure.
            return base.Gather();
        }
    }

    public class DictionaryCFDetailsParams : DictionaryCFParams {
        public int? artId = null;

        public override bool Gather() {
            string strartId = WebUtils.Request("artId");
            int artId;
            // Same parsing as pageIdx: "12" sets artId to 12, and "x" leaves it null.
            if(strartId != null && strartId.Trim() != string.Empty && Int32.TryParse(strartId, out artId)) {
                this.artId = artId;
            }
            // The base Gather parses pageIdx and then runs its own base, so one call fills artId,
            // pageIdx and the inherited fields.
            return base.Gather();
        }
    }
}
