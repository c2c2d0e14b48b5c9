/*
 * Shows one dashboard tile from the data item of its naming container and keeps that item in view
 * state so the click handler can use it on postback. OnDataBinding stores the item and calls
 * MyDataBind, which fills the labels and colours and shows either a plain image or a clickable
 * image button. The tile is clickable when GetLevelAddress finds a download path or a redirect
 * address for it. On click the same lookup runs again: a download path streams the file, otherwise
 * the level address is used for a redirect.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using System.Drawing;

namespace eXPorter2WebApplication.controls
{
	public partial class Dashboard1Cols : eControl
	{
		protected void Page_Load( object sender, EventArgs e )
		{
			// The button is registered for a full postback so that the file download in its click
			// handler can write to the response.
			ScriptManager.GetCurrent( this.Page ).RegisterPostBackControl( ImageButton1 );
		}

		#region Data binding

		protected override void OnDataBinding( EventArgs e )
		{
			base.OnDataBinding(e);

			//To view all properties to eval from NamingContainer use: DataBinder.Eval(NamingContainer, "DataItem")

			object obj = DataBinder.GetPropertyValue( NamingContainer, "DataItem" );

			// The as cast leaves null when the data item is another type, and MyDataBind then sets
			// nothing.
			var dataDash1Col = obj as CDashboard1ColData;
			Dashboard1ColData = dataDash1Col;

			MyDataBind();
		}

		private CDashboard1ColData Dashboard1ColData
		{
			// The key includes ClientID so that several tiles on one page each keep their own
			// entry.
			get { return ViewState["Dashboard1ColData" + ClientID] as CDashboard1ColData; }
			set { ViewState["Dashboard1ColData" + ClientID] = value; }
		}
		#endregion

		/// <summary>
		/// Preview mode is never clickable. Otherwise the tile is clickable when either output of
		/// GetLevelAddress is non-null. This is called only after MyDataBind has checked that the
		/// data is not null.
		/// </summary>
		private bool IsClickable()
		{
			if ( Dashboard1ColData.previewMode ) return false;

			string downloadPath;
			string historyAddress = GetLevelAddress( ( Page as Dashboard ).Parameters, Dashboard1ColData.data1, out downloadPath );
			
			return downloadPath != null || historyAddress != null;
		}

		private void MyDataBind()
		{
			if ( Dashboard1ColData != null )
			{
				bool isClickable = IsClickable();

				LabelHead1.Text = Dashboard1ColData.data1.name;
				LabelSummary1.Text = Dashboard1ColData.data1.summary;

				var imageInfoData = Dashboard1ColData.imageInfoData;

				// The image goes to whichever of the two controls is made visible further down.
				if ( !isClickable )
				{
					CDashImageInfo.ApplyTo( imageInfoData, Image1, null, 204 );
				}
				else
				{
					CDashImageInfo.ApplyTo( imageInfoData, ImageButton1, null, 204 );
				}

				// The time is written with the invariant culture in 12-hour form with an AM/PM
				// marker, and a missing time shows "-".
				LabelLastUpdated1.Text = Dashboard1ColData.data1.lastWriteDateTime.HasValue ? Dashboard1ColData.data1.lastWriteDateTime.Value.ToString( "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture ) : "-";
				
				// An unreachable item keeps its visible button, but the client-side return false
				// stops the click from posting back.
				if ( !Dashboard1ColData.data1.isReachable ) ImageButton1.OnClientClick = "return false;";
				Image1.Visible = !isClickable;
				ImageButton1.Visible = isClickable;

				if ( Dashboard1ColData.bgColor != null )
				{
					var bgColor = ( System.Drawing.Color )Dashboard1ColData.bgColor;
					// The colour is rebuilt from its four bytes and turned into an HTML colour
					// string for the header row's style.
					TrHeader.Style.Add( "background-color", System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb((int)(byte)(bgColor.A), (int)(byte)(bgColor.R), (int)(byte)(bgColor.G), (int)(byte)(bgColor.B))) );
				}
				if ( Dashboard1ColData.fgColor != null )
				{
					var fgColor = ( System.Drawing.Color )Dashboard1ColData.fgColor;
					string arg = System.Drawing.ColorTranslator.ToHtml( System.Drawing.Color.FromArgb( ( int ) ( byte ) ( fgColor.A ), ( int ) ( byte ) ( fgColor.R ), ( int ) ( byte ) ( fgColor.G ), ( int ) ( byte ) ( fgColor.B ) ) );
					LabelHead1.Style.Add( "color", arg );
				}
			}
		}

		protected void ImageButton1_Click( object sender, ImageClickEventArgs e )
		{
			// The click does nothing unless the host page is a Dashboard, whose Parameters are
			// needed for the redirect address.
			if ( Page is Dashboard )
			{
				string downloadPath;
				string historyAddress = GetLevelAddress( ( Page as Dashboard ).Parameters, Dashboard1ColData.data1, out downloadPath );
			
				if ( downloadPath != null)
				{
					// When sending fails, the localized NoFileFound text is shown as an alert, and
					// it is empty if the resource is missing.
					if ( !DownloadFile.SendFile( downloadPath, false, Response, Request ) ) {
						string sNoFileFound = string.Empty;
						object tmp = GetGlobalResourceObject( "WebResources", "NoFileFound" );
						if ( tmp != null ) sNoFileFound = tmp.ToString();

						WebUtils.Alert( sNoFileFound, "NoFileFound", ImageButton1 );
					}
				}
				else if (historyAddress != null)
				{
					HistoryManager.Redirect(historyAddress);
				}
			}
		}

		/// <summary>
		/// A download path takes priority: it is passed out and the method returns null. Otherwise
		/// a dashlet index produces a redirect address and the download path is null, and with
		/// neither set both are null.
		/// </summary>
		public static string GetLevelAddress( DashboardParams Parameters, CDashboardColData data, out string downloadPath )
		{
			if ( data.downloadPath != null ) {
				downloadPath = data.downloadPath;
				return null;
			}

			downloadPath = null;

			int? dashletIndex = data.levelAddressDashletIndex;
			if ( dashletIndex != null ) return DashboardLevel.GetRedirectAddress( Parameters, ( ( int )dashletIndex ), 0 );

			return null;
		}
	}
}
