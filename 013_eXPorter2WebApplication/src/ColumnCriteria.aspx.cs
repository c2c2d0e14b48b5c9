/*
 * Page shell for the column criteria designer. Page_Load takes its title from the embedded
 * ColumnCriteriaCtrl, and GetMenuTitle asks the same control. The two static builders form the
 * page address from the printed panel parameters; the edit form adds criteriaIndex after them to
 * pick the criterion to change.
 */
using System;
using eXPorter2Common;
using eXPorter2DataRepo;
using eXPorter2Controls;
using eXPorter2DataSources;

namespace eXPorter2WebApplication {

    public class ColumnCriteria : eXPorter2Page<ColumnCriteriaParams> {

        protected eXPorter2WebApplication.controls.MenuEPCriteriaCtrl MenuEPCriteriaCtrl1;
        protected ColumnCriteriaCtrl ColumnCriteria1;

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(ColumnCriteria1.GetPageTitle());
        }

        public static string GetRedirectAddressForNew(CriteriaPanelParams pars) {
            return string.Format("~/designer/ColumnCriteria.aspx{0}", pars.Print());
        }

        public static string GetRedirectAddressForEdit(CriteriaPanelParams pars, int criteriaIndex) {
            return string.Format("~/designer/ColumnCriteria.aspx{0}&criteriaIndex={1}", pars.Print(), criteriaIndex);
        }

        public override string GetMenuTitle() {
            return ColumnCriteria1.GetMenuTitle();
        }

    }

}
