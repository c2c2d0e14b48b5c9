/*
 * Page shell for saving an EP, with parameters that extend the designer's. The static builders add
 * epProperties and index to the printed designer query so the page can reopen on the properties
 * section or a chosen item. SaveEPParams.Gather reads those two values, then leaves the final
 * decision to the base designer gathering.
 */
using System;
using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication {

    public class SaveEP : eXPorter2Page<SaveEPParams>, ICustomIECompatibility {

        protected SaveEPCtrl SaveEP1;

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(SaveEP1.GetPageTitle());
        }

        public static string GetRedirectAddress(EPDesignerParams pars) {
            return string.Format("~/designer/SaveEP.aspx{0}", pars.Print());
        }

        public static string GetRedirectAddressForProperties(EPDesignerParams pars) {
            return string.Format("~/designer/SaveEP.aspx{0}&epProperties=1", pars.Print());
        }
        /// <summary>
        /// Sets the flag on the passed object itself, so it stays true for any later use of pars.
        /// </summary>
        public static string GetRedirectAddressForProperties(SaveEPParams pars) {
            pars.epProperties = true;
            return string.Format("~/designer/SaveEP.aspx{0}", pars.Print());
        }

        public static string GetRedirectAddressBackFromChooseFileFolder(SaveEPParams pars, int index) {
            return string.Format("~/designer/SaveEP.aspx{0}&index={1}", pars.Print(), index);
        }

        public static string GetRedirectAddressBackFromVarValueAssign(EPDesignerParams pars, int index) {
            return string.Format("~/designer/SaveEP.aspx{0}&epProperties=1&index={1}", pars.Print(), index);
        }

        public SaveEPCtrl GetSaveEPCtrl() {
            return SaveEP1;
        }

        public override string GetMenuTitle() {
            return SaveEP1.GetMenuTitle();
        }

        #region ICustomIECompatibility Members

        /// <summary>
        /// Asks Internet Explorer to render with its newest engine.
        /// </summary>
        public string Get_X_UA_Compatible() {
            return "IE=edge";
        }

        #endregion
    }

    public class SaveEPParams : EPDesignerParams {

        public bool epProperties = false;
        public int? index = null;

        public override bool Gather() {

            // Left at its current value when the parameter is missing or blank. "1" sets true and
            // any other value sets false.
            string epProperties_ = WebUtils.Request("epProperties");
            if (epProperties_ != null && epProperties_.Trim() != string.Empty) {
                epProperties = epProperties_ == "1";
            }

            // index stays null when the parameter is missing or is not an integer, such as "abc".
            string index_ = WebUtils.Request("index");
            int tempInt;
            if (index_ != null && index_.Trim() != string.Empty && int.TryParse(index_, out tempInt)) {
                index = tempInt;
            }

            // The base result decides, so a base redirect still stops the page after these fields
            // are set.
            return base.Gather();
        }

        /// <summary>
        /// Always adds epProperties as 1 or 0 after the base query.
        /// </summary>
        public override string Print() {
            return string.Format("{0}&epProperties={1}"
                , base.Print()
                , epProperties ? 1 : 0
            );
        }

    }

}
