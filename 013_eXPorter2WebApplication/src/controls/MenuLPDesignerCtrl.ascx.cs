/*
 * Menu bar for the LP designer. Each link's click handler does nothing but invoke the public
 * delegate field with the matching name, which the hosting code assigns; an unassigned delegate
 * turns the click into a no-op, and any exception is shown as a browser alert. Page_Load loads the
 * localized texts, registers the log-window script and points both log hyperlinks at it.
 * MyDataBind, MyDataBind_NoSteps and ProtectScheduler are public and disable or guard links based
 * on the current LPManager and DesignerParamsManager state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.lp;
using eXPorter2Common;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication.controls
{
	public class MenuLPDesignerCtrl : eXPorter2Control
	{
		//Delegates called during server-side events.
		public delegate void MenuLinkDelegate();
		/// <summary>
		/// Each of these delegates is invoked only by the Link..._Click handler with the matching
		/// name, and a null delegate makes that click do nothing.
		/// </summary>
		public MenuLinkDelegate linkNewDelegate;
		public MenuLinkDelegate linkOpenDelegate;
		public MenuLinkDelegate linkSaveDelegate;
		public MenuLinkDelegate linkSaveAsDelegate;
		public MenuLinkDelegate linkDeleteDelegate;
		public MenuLinkDelegate linkDesignerDelegate;
		public MenuLinkDelegate linkCloseDelegate;
		public MenuLinkDelegate linkFileManagerDelegate;
		public MenuLinkDelegate linkPropertiesDelegate;
		public MenuLinkDelegate linkRunDelegate;
		public MenuLinkDelegate linkRuntimeVariablesDelegate;
		public MenuLinkDelegate linkPredefinedVariablesDelegate;
		public MenuLinkDelegate linkSchedulerDelegate;
		public MenuLinkDelegate linkMaintainProcessesDelegate;
		public MenuLinkDelegate linkMaintainSchedulesDelegate;


		protected System.Web.UI.WebControls.LinkButton LinkNew;
		protected System.Web.UI.WebControls.LinkButton LinkOpen;
		protected System.Web.UI.WebControls.LinkButton LinkSave;
		protected System.Web.UI.WebControls.LinkButton LinkSaveAs;

		protected System.Web.UI.WebControls.LinkButton LinkProperties;
		protected System.Web.UI.WebControls.LinkButton LinkRuntimeVariables;
		protected System.Web.UI.WebControls.LinkButton LinkPredefinedVariables;
		protected System.Web.UI.WebControls.LinkButton LinkDelete;
		protected System.Web.UI.WebControls.LinkButton LinkDesigner;
		protected System.Web.UI.WebControls.LinkButton LinkClose;
		protected System.Web.UI.WebControls.LinkButton LinkFileManager;
		protected System.Web.UI.WebControls.LinkButton LinkRun;
		protected System.Web.UI.WebControls.LinkButton LinkScheduler;
		protected System.Web.UI.WebControls.LinkButton LinkMaintainSchedules;
		protected System.Web.UI.WebControls.HyperLink LinkMainLog;
		protected System.Web.UI.WebControls.HyperLink LinkDetailedLog;
		protected System.Web.UI.WebControls.LinkButton LinkMaintainProcesses;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LabelLPName;

		protected AjaxControlToolkit.ConfirmButtonExtender LinkDeleteConfirm;
		protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
		protected System.Web.UI.WebControls.Panel PanelConfirm;
		protected System.Web.UI.WebControls.Panel PanelDrag;
		protected System.Web.UI.WebControls.Panel PanelConfirmBody;
		protected System.Web.UI.WebControls.Label LabelConfirmDelete;
		protected System.Web.UI.WebControls.Button ButtonConfirmCancel;
		protected System.Web.UI.WebControls.Button ButtonConfirmOK;

		/// <summary>
		/// To be displayed when user attempts to schedule a saved LP 
		/// </summary>
		public static string protectSchedulerMsg = string.Empty;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This runs before the hyperlinks are set up, so protectSchedulerMsg and the delete
			// confirmation text are ready before any later ProtectScheduler call on this request.
			LoadResourceTexts();

			//load java script functions to open log window
			//just in time reference
			ScriptManager.RegisterClientScriptResource(this, typeof(eXPorter2WebApplication.CommonMaster), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");

			// If lpName is null, LabelLPName keeps the text it has in markup.
			if (eXPorter2Logic.DesignerParamsManager.lpName != null)
			{
				LabelLPName.Text = eXPorter2Logic.DesignerParamsManager.lpName;
			}

			// The viewlog URL is escaped for a JavaScript string literal and passed to
			// exp_lpLog.OpenLogWindow from the registered script; main=1 or detailed=1 selects the
			// log, and the user name is added unencoded.
			LinkMainLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + eXPorter2Logic.Current.user.UserName));
			LinkDetailedLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + eXPorter2Logic.Current.user.UserName));
		}


		private void LoadResourceTexts()
		{
			// protectSchedulerMsg is static and so shared by every instance and request; each load
			// overwrites it when the resource exists and otherwise leaves the last value in place.
			object o = this.GetLocalResourceObject("SaveLpFirstMessage");
			if (o != null)
				protectSchedulerMsg = o.ToString();

			string confirm = String.Empty;
			o = GetLocalResourceObject("DeleteLpConfirmation");
			if (o != null)
				confirm = o.ToString();

			// The resource text is used as a format string with lpName as {0}, and a null lpName
			// formats as empty text; if the resource is missing, the label ends up empty.
			confirm = string.Format(confirm, eXPorter2Logic.DesignerParamsManager.lpName);
			LabelConfirmDelete.Text = confirm;
		}


		/// <summary>
		/// When true, the scheduler link shows the message in an alert and returns false, so the
		/// browser does not post back to LinkScheduler_Click; when false, the client handler is
		/// cleared and clicks post back as usual.
		/// </summary>
		public void ProtectScheduler(bool value)
		{
			if (value)
			{
				LinkScheduler.OnClientClick = string.Format("javascript: alert('{0}'); return false;", Common.EscapeValueForJavascript(protectSchedulerMsg));
			}
			else
			{
				LinkScheduler.OnClientClick = null;
			}
		}

		/// <summary>
		/// This only ever sets Enabled to false, and nothing in this class turns a link back on.
		/// </summary>
		private void DisableLink(LinkButton linkButton)
		{
			linkButton.Enabled = false;
		}

		public void MyDataBind()
		{
			// Both null and empty names count as an unsaved LP; the confirmation extender is
			// switched off along with the delete link.
			if (eXPorter2Logic.DesignerParamsManager.lpName == null || eXPorter2Logic.DesignerParamsManager.lpName.Length == 0)
			{
				DisableLink(LinkScheduler);
				DisableLink(LinkDelete);
				LinkDeleteConfirm.Enabled = false;
			}

			//enable/disable LinkRuntimeVariables and LinkPredefinedVariables
			//consider existence of runtime vars
			bool thereIsRuntimeVar = false;
			// Runtime variables count as present when any set has at least one entry; for sets
			// with counts 0, 0 and 3 the loop stops at the third, and a null or all-empty list
			// disables the link.
			if (LPManager.lpVariableSetList != null)
			{
				for (int i = 0; i < LPManager.lpVariableSetList.Count; i++)
				{
					LPVariableSet set = LPManager.lpVariableSetList[i];
					if (set.list.Count > 0)
					{
						thereIsRuntimeVar = true;
						break;
					}
				}
			}

			//consider existence of EP
			bool thereIsEP = false;
			// The predefined variables link needs at least one line of type LPLineEP, and lines of
			// any other type do not count toward it.
			if (LPManager.LPLines != null)
			{
				for (int i = 0; i < LPManager.LPLines.Count; i++)
				{
					LPLine line = LPManager.LPLines.GetLine(i);
					if (line is LPLineEP)
					{
						thereIsEP = true;
						break;
					}
				}
			}

			//disable link to runtime variable form, if no runtime var
			if (!thereIsRuntimeVar)
			{
				DisableLink(LinkRuntimeVariables);
			}

			//disable link to EPs' form, if no ep
			if (!thereIsEP)
			{
				DisableLink(LinkPredefinedVariables);
			}
		}


		/// <summary>
		/// This only disables links, so if it is called together with MyDataBind the links left
		/// disabled are the union of both.
		/// </summary>
		public void MyDataBind_NoSteps()
		{
			//MenuFile
			DisableLink(LinkSave);
			DisableLink(LinkSaveAs);
			DisableLink(LinkProperties);


			//MenuRun
			DisableLink(LinkRun);

			//MenuTools
			DisableLink(LinkScheduler);
		}


		/// <summary>
		/// Every click handler below follows this same pattern, and the alert is attached to the
		/// clicked control through the (Control)sender cast.
		/// </summary>
		protected void LinkNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkNewDelegate != null)
					linkNewDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkOpen_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkOpenDelegate != null)
					linkOpenDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkSaveDelegate != null)
					linkSaveDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkSaveAs_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkSaveAsDelegate != null)
					linkSaveAsDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkDeleteDelegate != null)
					linkDeleteDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkDesigner_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkDesignerDelegate != null)
					linkDesignerDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkCloseDelegate != null)
					linkCloseDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkFileManager_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkFileManagerDelegate != null)
					linkFileManagerDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkPropertiesDelegate != null)
					linkPropertiesDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkRun_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkRunDelegate != null)
					linkRunDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}


		protected void LinkRuntimeVariables_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkRuntimeVariablesDelegate != null)
					linkRuntimeVariablesDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkPredefinedVariables_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkPredefinedVariablesDelegate != null)
					linkPredefinedVariablesDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}


		/// <summary>
		/// While ProtectScheduler(true) is in effect, the link's client script returns false, so a
		/// click on it does not reach this handler.
		/// </summary>
		protected void LinkScheduler_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkSchedulerDelegate != null)
					linkSchedulerDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkMaintainProcesses_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkMaintainProcessesDelegate != null)
					linkMaintainProcessesDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkMaintainSchedules_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (linkMaintainSchedulesDelegate != null)
					linkMaintainSchedulesDelegate();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
	}
}
