/*
 * Page shell for the EP list. Its title and menu title both come from the embedded EPListCtrl, and
 * GetRedirectAddress gives the fixed address other pages use to reach it.
 */
using System;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Controls;
using eXPorter2DataRepo;

namespace eXPorter2WebApplication {

    public class EPList : eXPorter2Page<EPListParams> {

        protected EPListCtrl EPList1;

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(EPList1.GetPageTitle());
        }

        public static string GetRedirectAddress() {
            return "~/userProcess/EPList.aspx";
        }

        public override string GetMenuTitle() {
            return EPList1.GetMenuTitle();
        }

    }

    public class EPListParams : IGather {

        /// <summary>
        /// There is nothing to collect, so this always returns true and gathering never stops the
        /// page.
        /// </summary>
        public bool Gather() {
            return true;
        }

    }

}
