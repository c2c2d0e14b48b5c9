/*
 * Hosts the step-parameter control (LPStepParamsCsv1) and sets the page title from it. It builds
 * redirect URLs to LPStepParamsCsv.aspx by appending extra query values to the printed parameters.
 * It meets ILPStepProc by passing every property and the menu title through to the control.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;


namespace eXPorter2WebApplication {
	public partial class LPStepParamsCsv : eXPorter2Page<LPStepParamsCsvParams>, ILPStepProc {

		protected LPStepParamsCsvCtrl LPStepParamsCsv1;

		protected void Page_Load(object sender, EventArgs e) {
			this.SetTitle(this.LPStepParamsCsv1.GetPageTitle());
		}

		/// <summary>
		/// The back URL is URL-encoded so that any '&amp;' or '=' inside it stays part of the
		/// single 'back' value.
		/// </summary>
		public static string GetRedirectAddress(LPDesignerParams pars, string back) {
			back = HttpUtility.UrlEncode(back);
			return ("~/lpDesigner/LPStepParamsCsv.aspx" + pars.Print( String.Format("back={0}", back)));
		}

		/// <summary>
		/// Adds index, back and tag to the page's current parameters; back is re-encoded from
		/// Parameters.back.
		/// </summary>
		public string GetRedirectAddressForReturn(int sequence, int index, int tag) {
			return("~/lpDesigner/LPStepParamsCsv.aspx" + this.Parameters.Print( String.Format("index={0}&back={1}&tag={2}", index, HttpUtility.UrlEncode(this.Parameters.back), tag)));
		}

		public string Path {
			get {
				return (this.LPStepParamsCsv1.Path);
			}
		}

		public int? Index {
			get {
				return (this.LPStepParamsCsv1.Index);
			}
		}
		public int? StepIndex {
			get {
				return (this.LPStepParamsCsv1.StepIndex);
			}
		}
		public int? Sequence {
			get {
				return (this.LPStepParamsCsv1.Sequence);
			}
		}
		public int? Tag {
			get {
				return (this.LPStepParamsCsv1.Tag);
			}
		}
		public int IDProcess {
			get {
				return (this.LPStepParamsCsv1.IDProcess);
			}
		}

		public override string GetMenuTitle() {
			return(this.LPStepParamsCsv1.GetMenuTitle());
		}

	}

}
