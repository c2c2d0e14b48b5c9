/*
 * Page for the Excel-print step of the LP designer. It sets its title from the embedded control
 * and forwards every ILPStepProc member and the menu title to that control. Both address builders
 * return this page's URL with the LP designer parameters and a URL-encoded back address.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class LPStepParamsPrintExcel : eXPorter2Page<LPStepParamsPrintExcelParams>, ILPStepProc
    {
        #region Controls
		protected LPStepParamsPrintExcelCtrl LPStepParamsPrintExcel1;
		#endregion

        protected void Page_Load(object sender, EventArgs e)
        {
			SetTitle(LPStepParamsPrintExcel1.GetPageTitle());
		}
		
		/// <summary>
		/// The back URL is encoded so that its own query string travels as one parameter value. The
		/// "new" modifier hides the base class's GetRedirectAddress.
		/// </summary>
		public static new string GetRedirectAddress(LPDesignerParams pars, string back)
        {
			back = HttpUtility.UrlEncode(back);
			return "~/lpDesigner/LPStepParamsPrintExcel.aspx" +
				pars.Print(string.Format("back={0}", back));
        }

		/// <summary>
		/// Reuses the current parameters and back URL. Of the arguments only index goes into the
		/// query; sequence and tag are ignored.
		/// </summary>
		public string GetRedirectAddressForReturn(int sequence, int index, int tag)
        {
			return "~/lpDesigner/LPStepParamsPrintExcel.aspx" +
				Parameters.Print(
					string.Format(
						"index={0}&back={1}",
						index, 
						HttpUtility.UrlEncode(Parameters.back)));
        }
        
		#region Step Members
		public string Path { get { return LPStepParamsPrintExcel1.Path; } }
		public int? Index { get { return LPStepParamsPrintExcel1.Index; } }
		public int? StepIndex { get { return LPStepParamsPrintExcel1.StepIndex; } }
		public int? Sequence { get { return LPStepParamsPrintExcel1.Sequence; } }
		public int? Tag { get { return LPStepParamsPrintExcel1.Tag; } }
		public int IDProcess { get { return LPStepParamsPrintExcel1.IDProcess; } }
		#endregion
		
        #region Page Title
        public override string GetMenuTitle()
        {
			return LPStepParamsPrintExcel1.GetMenuTitle();
        }
        #endregion
    }
}
