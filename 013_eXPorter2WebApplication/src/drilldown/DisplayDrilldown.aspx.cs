/*
 * Renders one or more drilldown charts in a repeater, in one of three modes chosen by the query
 * string. The modes are a saved drilldown (id), a preview of in-progress edit or customization
 * state (previewIdx with index) and a drilldown set (idSet). id takes precedence over previewIdx,
 * and previewIdx over idSet; with none of them nothing is bound. Hidden labels carry the JSON
 * endpoint URLs that client script uses to save series visibility, colour, legend visibility and
 * customizations. The static GetRedirectAddress methods build the URLs other pages use to reach
 * each mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using System.Linq;

namespace eXPorter2WebApplication.drilldown
{
	public partial class DisplayDrilldown : DrilldownUserFrm
	{
		protected override void OnInit(EventArgs e)
		{
			// Every mode reads Current.user, so an anonymous request goes to the login page before
			// anything else runs.
			if (Current.user == null)
			{
				Response.Redirect(Login.GetRedirectAddress(), true);
			}

			base.OnInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				string id = Request["id"];
				// The id may arrive with a fragment still attached, so it is trimmed before
				// int.Parse.
				id = FixIE6Param(id);
				if (!string.IsNullOrEmpty(id))
				{
					MyDataBind(int.Parse(id));
				}
				else
				{
					string previewIdx = Request["previewIdx"];
					if (!string.IsNullOrEmpty(previewIdx))
					{
						MyDataBind_Preview(int.Parse(previewIdx));
					}
					else
					{
						string idSet = Request["idSet"];
						if (!string.IsNullOrEmpty(idSet))
						{
							MyDataBind_Set(int.Parse(idSet));
						}
					}
				}
			}
		}

		public static string GetRedirectAddress_Preview(string stateIndex, int previewIdx)
		{
			// The part after '#' is a client-side fragment; previews always append "&b0[m]=1", the
			// same suffix a maximized drilldown gets.
			string myUrl = string.Format("~/drilldown/DisplayDrilldown.aspx?index={0}&previewIdx={1}#c[g]=0&b0[v]=0", stateIndex, previewIdx);
			myUrl += "&b0[m]=1";
			return myUrl;
		}

		public static string GetRedirectAddress_Drilldown(int id, bool maximized)
		{
			string myUrl = string.Format("~/drilldown/DisplayDrilldown.aspx?id={0}#c[g]=0&b0[v]=0", id);
			if (maximized)
			{
				myUrl += "&b0[m]=1";
			}
			return myUrl;
		}

		public static string GetRedirectAddress_DrilldownSet(int idSet, bool maximized)
		{
			string myUrl = string.Format("~/drilldown/DisplayDrilldown.aspx?idSet={0}",
				idSet);
			return myUrl;
		}

		private string FixIE6Param(string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				//-- fix cust bug (invalid int32 format) for IE
				int pos = value.IndexOf("#");
				if (pos >= 0)
				{
					value = value.Substring(0, pos);
				}
			}
			return value;
		}

		private void MyDataBind(int idDrilldown)
		{
			RepoDrilldown repo = new RepoDrilldown();
			var drilldown = repo.GetDrilldown(idDrilldown, Current.user.UserName, Current.UserIsDrilldown());
			if (drilldown != null)
			{
				List<Drilldown> drilldowns = new List<Drilldown>();
				drilldowns.Add(drilldown);
				// A single drilldown is wrapped in a one-item list so the same repeater template
				// serves all three modes.
				RepeaterCharts.DataSource = drilldowns;
				RepeaterCharts.DataBind();
				int themeId = drilldown.GetThemeId(Current.user.UserName);
				EDisplayGrid displayGrid = EDisplayGrid.NONE;
				DisplayDrilldownToolMenu1.MyDataBind(themeId, displayGrid);

				#region js
				//-- 1. incaso di salvataggio in tabella dei serie visibility
				string serieVisibilityUrl = JsonSaveSerieVisibility.GetRedirectAddress_forLinkInDrilldown(drilldown.IDDrilldown);
				lblSaveSerieVisibilityUrl.Text = serieVisibilityUrl;

				//-- 2. incaso di salvataggio in tabella dei serie color
				string serieColorUrl = JsonSaveSerieColor.GetRedirectAddress_forLinkInDrilldown(drilldown.IDDrilldown);
				lblSaveSerieColorUrl.Text = serieColorUrl;

				//-- 3. incaso di salvataggio in tabella delle legend visibility
				string legendVisibilityUrl = JsonSaveLegendVisibility.GetRedirectAddress_forLinkInDrilldown(drilldown.IDDrilldown);
				lblSaveLegendVisibilityUrl.Text = legendVisibilityUrl;

				string resetCustUrl = JsonResetCust.GetRedirectAddress_forLinkInDrilldown(drilldown.IDDrilldown);
				lblResetCustUrl.Text = resetCustUrl;
				#endregion
			}
		}

		private DrilldownEditOrCustState drilldownEditOrCustState
		{
			get
			{
				// Edit state is checked before customization state for the same index.
				int familyIndex = int.Parse(Request["index"]);

				if (DrilldownEditStateProvider.userInstance.Has(familyIndex))
					return DrilldownEditStateProvider.userInstance.Get(familyIndex);
				else if (DrilldownCustStateProvider.userInstance.Has(familyIndex))
					return DrilldownCustStateProvider.userInstance.Get(familyIndex);

				// MyDataBind_Preview catches this NoDDEditStateException and redirects
				// to the drilldown list.
				throw new NoDDEditStateException("No drilldown state found.");
			}
		}

		private void MyDataBind_Preview(int previewIdx)
		{
			try
			{
				//-- repeater
				RepeaterCharts.DataSource = new List<int> { previewIdx };
				// The repeater is bound before the state is read, so a missing state still
				// redirects to the drilldowns tab through the catch below.
				RepeaterCharts.DataBind();

				//-- menu
				int themeId = drilldownEditOrCustState.themeId;
				EDisplayGrid displayGrid = EDisplayGrid.NONE;
				DisplayDrilldownToolMenu1.MyDataBind(themeId, displayGrid);
			}
			catch (NoDDEditStateException)
			{
				Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
			}
		}

		private void MyDataBind_Set(int idDrilldownSet)
		{
			RepoDrilldown repo = new RepoDrilldown();

			var drilldownSet = repo.GetDrilldownSet(idDrilldownSet, Current.user.UserName, Current.UserIsDrilldown());

			if (drilldownSet != null)
			{
				var dsis = drilldownSet.DrilldownSetItems.ToList();
				// Set items are shown in the current user's sequence order.
				dsis = dsis.OrderBy(dsi => dsi.GetSequence(Current.user.UserName)).ToList();

				RepeaterCharts.DataSource = dsis;
				RepeaterCharts.DataBind();
			}
			else
			{
				// For an unknown or inaccessible set the page returns before the title and URL
				// labels are set, so they keep their markup values.
				return;
			}

			lblTitle.Text = drilldownSet.Name;

			lblIdDrilldownSet.Text = idDrilldownSet.ToString();

			string saveCustUrl = JsonSaveCust.GetRedirectAddress_forLink(drilldownSet.IDDrilldownSet);
			lblSaveCustUrl.Text = saveCustUrl;

			string serieVisibilityUrl = JsonSaveSerieVisibility.GetRedirectAddress_forLinkInDrilldownSet(drilldownSet.IDDrilldownSet);
			lblSaveSerieVisibilityUrl.Text = serieVisibilityUrl;

			string serieColorUrl = JsonSaveSerieColor.GetRedirectAddress_forLinkInDrilldownSet(drilldownSet.IDDrilldownSet);
			lblSaveSerieColorUrl.Text = serieColorUrl;

			string legendVisibilityUrl = JsonSaveLegendVisibility.GetRedirectAddress_forLinkInDrilldownSet(drilldownSet.IDDrilldownSet);
			lblSaveLegendVisibilityUrl.Text = legendVisibilityUrl;

			string resetCustUrl = JsonResetCust.GetRedirectAddress_forLinkInDrilldownSet(drilldownSet.IDDrilldownSet);
			lblResetCustUrl.Text = resetCustUrl;

			// The set overload of the tool menu bind is used here, instead of the theme and grid
			// overload used by the other modes.
			DisplayDrilldownToolMenu1.MyDataBind(drilldownSet);
		}
	}
}
