/*
 * Shows one computed-field variable, taking its titles from VariableDetailsCtrl and exposing its
 * parameters as EPDesignerParams through IEPDesignerParamsOwner. The address builders append
 * storeIdx after the printed designer parameters, and the edit address also adds varName and
 * varPre.
 */
using System;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    public class VariableDetails : eXPorter2Page<VariableDetailsParams>, IEPDesignerParamsOwner
    {
        protected MenuComputedFieldsCtrl MenuComputedFieldsCtrl1;
        protected VariableDetailsCtrl VariableDetails1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(VariableDetails1.GetPageTitle());
        }
        public static string GetRedirectAddress(EPDesignerParams pars, int storeIdx)
        {
            return string.Format(
				"~/designer/VariableDetails.aspx{0}&storeIdx={1}",
				pars.Print(),
				storeIdx
			);
        }
        public static string GetRedirectAddress(VariableDetailsParams pars)
        {
            return string.Format(
				"~/designer/VariableDetails.aspx{0}",
				pars.Print()
			);
        }
        public static string GetRedirectAddressForEdit(EPDesignerParams pars, string name, bool predefined, int storeIdx)
        {
            // varPre is "1" for a predefined variable and "0" otherwise, and name is inserted as
            // given; for example name "x", predefined true and storeIdx 2 end the URL with
            // "&varName=x&varPre=1&storeIdx=2".
            return string.Format(
				"~/designer/VariableDetails.aspx{0}&varName={1}&varPre={2}&storeIdx={3}",
				pars.Print(),
				name,
				predefined ? "1" : "0",
				storeIdx
			);
        }
        /// <summary>
        /// Parameters converts implicitly here, so VariableDetailsParams derives from
        /// EPDesignerParams.
        /// </summary>
        public EPDesignerParams EPDesignerParameters
        {
            get
            {
                return Parameters;
            }
        }
        public override string GetMenuTitle()
        {
            return VariableDetails1.GetMenuTitle();
        }
    }
}
