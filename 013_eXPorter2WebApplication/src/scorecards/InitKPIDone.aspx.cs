/*
 * Result page shown after a KPI has been initialized. Callers pass the outcome in one of two ways:
 * as an object parked in DataStore, whose index travels as storeIdx, or as a kpiId for a KPI fed
 * from a lower-level KPI. On first load the page reads whichever value is present and writes a
 * summary into lblMsg. Missing input, and the Done handler, both redirect to ScMain's KPI address.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using Logic = eXPorter2Logic;

namespace eXPorter2WebApplication.scorecards
{
	public partial class InitKPIDone : KpiDesignerFrm
	{
		protected void Page_Load( object sender, EventArgs e )
		{
			if( !IsPostBack )
			{
				this.MyDataBind();
			}
			// Runs on every request, so the error panel starts out hidden each time.
			this.HideError();
		}

		public static string GetRedirectAddress( KpiInitExportEPInfo kpiInitExportEPInfo )
		{
			if( kpiInitExportEPInfo == null )
			{
				throw new Exception( "kpiInitExportEPInfo cannot by null" );
			}

			// The object stays on the server; only its store index goes into the URL.
			int storeIdx = DataStore<KpiInitExportEPInfo>.SetToStore( kpiInitExportEPInfo );

            return string.Format("~/scorecards/InitKPIDone.aspx?storeIdx={0}", storeIdx);
		}

		public static string GetRedirectAddress_KpiBasedKpi( int kpiId )
		{
			return string.Format("~/scorecards/InitKPIDone.aspx?kpiId={0}", kpiId);
		}
		
		private int? storeIdx
		{
			get
			{
				return Utils.ParseInt( Request["storeIdx"] );
			}
		}
		private int? kpiId
		{
			get
			{
				return Utils.ParseInt( Request["kpiId"] );
			}
		}
		private void MyDataBind()
		{
			// storeIdx takes precedence when both query values are present.
			if( this.storeIdx != null )
			{
				KpiInitExportEPInfo kpiInitExportEPInfo = DataStore<KpiInitExportEPInfo>.GetFromStore( this.storeIdx.Value );
				// A missing stored entry sends the user back instead of failing.
				if( kpiInitExportEPInfo == null )
				{
					this.GoBack();
					return;
				}

				this.MyDataBind( kpiInitExportEPInfo );
			}
			else if( this.kpiId != null )
			{
				this.MyDataBind_KpiBasedKpi( this.kpiId.Value );
			}
			else
			{
				this.GoBack();
			}
		}

		private void MyDataBind( KpiInitExportEPInfo kpiInitExportEPInfo )
        {
            var repo = new RepoKpi();
			// The lookup takes the current user's name and KPI flag; a null result aborts with an
			// exception.
			var kpi = repo.GetKpi( kpiInitExportEPInfo.kpiId, Logic.Current.user.UserName, Logic.Current.UserIsKpi() );
            if (kpi == null) throw new Exception("KPI not found.");

            // SingleOrDefault expects at most one EP per report id and throws if it finds more.
            var ep = repo.db.EPs.SingleOrDefault( e => e.IDReport == kpiInitExportEPInfo.idReport );
            if (ep == null) throw new Exception("EP not found.");

            string kpiName = kpi.Name;

			// Three outcomes are possible: success with a date range, failure with any error text
			// appended, or no result at all.
			if( kpiInitExportEPInfo.kpiInitResult != null )
			{
				var r = kpiInitExportEPInfo.kpiInitResult;
				if( r.isSuccess )
				{
                    // aggrFreqRanges must not be empty here, because Min and Max throw on an empty
                    // sequence. The range shown runs from the earliest range start to the latest
                    // range end.
                    DateTime minDate = r.aggrFreqRanges.Min( ar => ar.aggrFreqStart );
                    DateTime maxDate = r.aggrFreqRanges.Max( ar => ar.aggrFreqEnd );

					// Placeholders {3} and {4} are the dates formatted as yyyy/MM/dd, while {1}
					// and {2} are the EP name and its dictionary.
					this.lblMsg.Text = String.Format( "KPI '{0}' successfully initialized with data ranging from {3} to {4} fetched from EP '{1}' (Dictionary '{2}').",
						kpiName, ep.EPName, ep.Report.DictName, minDate.ToString( "yyyy/MM/dd" ), maxDate.ToString( "yyyy/MM/dd" ) );
				}
				else
				{
					string msg = String.Format( "Initialization of KPI '{0}' with EP '{1}' (Dictionary '{2}') failed.", kpiName, ep.EPName, ep.Report.DictName );
					if( !string.IsNullOrEmpty( r.errorMessage ) )
					{
						msg += " " + r.errorMessage;
					}
					this.lblMsg.Text = msg;
				}
			}
			else
			{
				string msg = String.Format( "Initialization of KPI '{0}' with EP '{1}' (Dictionary '{2}') failed - no result.", kpiName, ep.EPName, ep.Report.DictName );
				this.lblMsg.Text = msg;
			}
		}
		private void MyDataBind_KpiBasedKpi( int kpiId )
		{
			var repo = new RepoKpi();
			var kpi = repo.GetKpi( kpiId, Logic.Current.user.UserName, Logic.Current.UserIsKpi() );
            if (kpi == null) throw new Exception("KPI not found.");

            this.lblMsg.Text = String.Format( "KPI '{0}' successfully initialized with data from the lower-level KPI.", kpi.Name );
		}

		private void ShowError( string errorMsg )
		{
			this.lblError.Text = errorMsg;
			this.pnlError.Visible = true;
		}
		private void HideError()
		{
			this.pnlError.Visible = false;
		}
		private void GoBack()
		{
			this.Response.Redirect( ScMain.GetRedirectAddressKpis() );
		}

		protected void btnDone_Click( object sender, EventArgs e )
		{
			this.GoBack();
		}
	}
}
