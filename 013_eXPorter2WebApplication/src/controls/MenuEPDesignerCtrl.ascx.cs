using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
	/// <summary>
	/// Report designer menu; actions run through delegates set by the hosting page, and links are
	/// switched off by the bind methods.
	/// </summary>
	public class MenuEPDesignerCtrl : eXPorter2Control
	{
		//Delegates called during server-side events.
		public delegate void MenuLinkDelegate();
		/// <summary>
		/// A null delegate makes its link do nothing on click.
		/// </summary>
		public MenuLinkDelegate linkAddTablesDelegate;
		public MenuLinkDelegate linkModifySqlDelegate;
		public MenuLinkDelegate linkAddRelationDelegate;
		public MenuLinkDelegate linkPreviewDelegate;
		public MenuLinkDelegate linkSaveAsEPDelegate;
		public MenuLinkDelegate linkSaveAsViewDelegate;
		public MenuLinkDelegate linkOpenEPDelegate;
		public MenuLinkDelegate linkOpenViewDelegate;
		public MenuLinkDelegate linkPropertiesDelegate;
		public MenuLinkDelegate linkDesignLPDelegate;
		public MenuLinkDelegate linkCloseDelegate;
		public MenuLinkDelegate linkComputedFieldsDelegate;
		public MenuLinkDelegate linkVariablesDelegate;
		public MenuLinkDelegate linkSubtotalsDelegate;
		public MenuLinkDelegate linkExportDelegate;
		public MenuLinkDelegate linkFileManagerDelegate;
		public MenuLinkDelegate linkSaveDelegate;
		public MenuLinkDelegate linkSettingsDelegate;
		public MenuLinkDelegate linkUpdateReportDelegate;

		protected LinkButton LinkAddTables;
		protected LinkButton LinkModifySql;
		protected LinkButton LinkAddRelation;
		protected LinkButton LinkPreview;
		protected LinkButton LinkSaveAsEP;
		protected LinkButton LinkSaveAsView;
		protected LinkButton LinkOpenEP;
		protected LinkButton LinkOpenView;
		protected LinkButton LinkProperties;
		protected LinkButton LinkDesignLP;
		protected LinkButton LinkClose;
		protected LinkButton LinkComputedFields;
		protected LinkButton LinkVariables;
		protected LinkButton LinkSubtotals;
		protected LinkButton LinkExport;
		protected LinkButton LinkFileManager;
		protected LinkButton LinkSave;
		protected LinkButton LinkSettings;
		protected LinkButton LinkUpdateReport;
		protected HyperLink LinkDistinct;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		private void DisableLink(LinkButton linkButton)
		{
			linkButton.Enabled = false;
		}

		/// <summary>
		/// The DISTINCT link runs the given script instead of posting back itself.
		/// </summary>
		public void SetLinkDistinctHref(string href)
		{
			LinkDistinct.NavigateUrl = href;
		}

		/// <summary>
		/// Without a dictionary nothing can be designed: only opening, the file manager, the
		/// settings, process design and closing stay on.
		/// </summary>
		public void MyDataBind_NoDictionary()
		{
			DisableLink(LinkAddTables);
			DisableLink(LinkComputedFields);
			DisableLink(LinkVariables);
			MyDataBind_NoReportItems();
		}

		/// <summary>
		/// With no tables there is nothing to relate, write SQL for or output.
		/// </summary>
		public void MyDataBind_NoReportItems()
		{
			DisableLink(LinkModifySql);
			DisableLink(LinkAddRelation);
			OnNoColumnsSelected();
		}

		/// <summary>
		/// One table cannot be related to another.
		/// </summary>
		public void MyDataBind_OneReportItem(bool hasSomeSelectedColumns)
		{
			DisableLink(LinkAddRelation);
			if (!hasSomeSelectedColumns)
			{
				OnNoColumnsSelected();
			}
		}

		public void MyDataBind_MultipleReportItems(bool hasSomeSelectedColumns)
		{
			if (!hasSomeSelectedColumns)
			{
				OnNoColumnsSelected();
			}
		}

		/// <summary>
		/// Saving, previewing, exporting and subtotals all need at least one output column.
		/// </summary>
		private void OnNoColumnsSelected()
		{
			DisableLink(LinkSave);
			DisableLink(LinkSaveAsEP);
			DisableLink(LinkSaveAsView);
			DisableLink(LinkProperties);
			DisableLink(LinkPreview);
			DisableLink(LinkExport);
			DisableLink(LinkSubtotals);
			DisableLink(LinkUpdateReport);
		}

		/// <summary>
		/// Each handler shows any delegate exception as an alert instead of letting it end the
		/// request.
		/// </summary>
		private void Invoke(MenuLinkDelegate linkDelegate, object sender)
		{
			try
			{
				if (linkDelegate != null)
					linkDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkAddTables_Click(object sender, EventArgs e) { Invoke(linkAddTablesDelegate, sender); }
		protected void LinkModifySql_Click(object sender, EventArgs e) { Invoke(linkModifySqlDelegate, sender); }
		protected void LinkAddRelation_Click(object sender, EventArgs e) { Invoke(linkAddRelationDelegate, sender); }
		protected void LinkPreview_Click(object sender, EventArgs e) { Invoke(linkPreviewDelegate, sender); }
		protected void LinkSaveAsEP_Click(object sender, EventArgs e) { Invoke(linkSaveAsEPDelegate, sender); }
		protected void LinkSaveAsView_Click(object sender, EventArgs e) { Invoke(linkSaveAsViewDelegate, sender); }
		protected void LinkOpenEP_Click(object sender, EventArgs e) { Invoke(linkOpenEPDelegate, sender); }
		protected void LinkOpenView_Click(object sender, EventArgs e) { Invoke(linkOpenViewDelegate, sender); }
		protected void LinkProperties_Click(object sender, EventArgs e) { Invoke(linkPropertiesDelegate, sender); }
		protected void LinkDesignLP_Click(object sender, EventArgs e) { Invoke(linkDesignLPDelegate, sender); }
		protected void LinkClose_Click(object sender, EventArgs e) { Invoke(linkCloseDelegate, sender); }
		protected void LinkComputedFields_Click(object sender, EventArgs e) { Invoke(linkComputedFieldsDelegate, sender); }
		protected void LinkVariables_Click(object sender, EventArgs e) { Invoke(linkVariablesDelegate, sender); }
		protected void LinkSubtotals_Click(object sender, EventArgs e) { Invoke(linkSubtotalsDelegate, sender); }
		protected void LinkExport_Click(object sender, EventArgs e) { Invoke(linkExportDelegate, sender); }
		protected void LinkFileManager_Click(object sender, EventArgs e) { Invoke(linkFileManagerDelegate, sender); }
		protected void LinkSave_Click(object sender, EventArgs e) { Invoke(linkSaveDelegate, sender); }
		protected void LinkSettings_Click(object sender, EventArgs e) { Invoke(linkSettingsDelegate, sender); }
		protected void LinkUpdateReport_Click(object sender, EventArgs e) { Invoke(linkUpdateReportDelegate, sender); }
	}
}
