/*
 * Shows the export files as a checkbox grid, with a note on whether each one already exists in the
 * current user's folder, and lets the user copy the checked files or skip. Page_Load hands
 * GetDataTable to the grid as its row source and binds only on the first load. Copy parses the
 * grid's selected values as ints and passes them to CopyManager.ActualCopyFiles along with a path
 * list fetched again, so those numbers match GetDataTable's FileIndex only if that list comes back
 * in the same order. Copy and Skip both store the per-user, per-report skip flag taken from
 * CheckBoxShow and then redirect through GoForward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.report;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
	public class CopyEPFilesCtrl : eControl
	{
		protected System.Web.UI.WebControls.Label lblListOfFiles;
		protected System.Web.UI.WebControls.Label lblInstr;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
		protected CheckBoxGridView GridViewFiles;
		protected System.Web.UI.UpdateProgress UpdateProgress1;
		protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
		protected System.Web.UI.WebControls.Button ButtonCopy;
		protected System.Web.UI.WebControls.Button ButtonSkip;
		protected System.Web.UI.WebControls.CheckBox CheckBoxShow;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (Parameters == null)
			{
				//if someone arrives at this page without the relevant parameters
				//he is sent to the main page
				WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
			}

			// This runs on every request, postbacks included, because the control instance is new
			// each time and the grid needs the delegate whenever it rebuilds its rows.
			GridViewFiles.GetDataTableDelegate = GetDataTable;

			if (!IsPostBack)
			{
				MyDataBind();
				Page.SetFocus(GridViewFiles);
			}
		}

		/// <summary>
		/// The cast requires this control to sit on a CopyEPFiles page; on any other page this
		/// property throws InvalidCastException.
		/// </summary>
		private CopyEPFilesParams Parameters
		{
			get { return ((CopyEPFiles)Page).Parameters; }
		}

		private void MyDataBind()
		{
			GridViewFiles.MyDataBind();

			// The box shows the inverse of the stored skip flag, so with no stored preference
			// WantToSkipCopyingFiles returns false and the box starts checked.
			CheckBoxShow.Checked = !WantToSkipCopyingFiles(Current.user.UserName, DesignerManager.IDReport.Value);
		}

		/// <summary>
		/// Builds one row per relative path in list order and returns an empty table that still has
		/// all three columns when the path list is null.
		/// </summary>
		private DataTable GetDataTable()
		{
			DataTable dt = new DataTable();

			//create columns programatically
			dt.Columns.Add("Filename");
			dt.Columns.Add("State");
			dt.Columns.Add("FileIndex", typeof(int));

			// The path listing and the File.Exists checks both run inside the impersonation scope,
			// which ends when the using block disposes it.
			using (new Impersonator())
			{
				List<string> relFilePaths = GetEPRelFilePathsFromHD();
				if (relFilePaths != null)
				{
					int idx = 0;
					foreach (string relFilePath in relFilePaths)
					{
						DataRow row = dt.NewRow();
			
						//Filename
						string filename = Path.GetFileName(relFilePath);
						row["Filename"] = filename;

						//get absolute path relative to the user
						string absFilePath = FolderManager.GetAbsolutePath(FolderUtils.GetRelFilePathAtAnotherUser(relFilePath, Current.user.UserName));
						if (File.Exists(absFilePath))
						{
							string state = string.Empty;
							// If the resource is missing, State is left empty instead of failing.
							object o = GetLocalResourceObject("FileExistMessage");
							if (o != null)
								state = o.ToString();

							row["State"] = state;
						}
						else
						{
							string state = string.Empty;
							object o = GetLocalResourceObject("NoFileFound");
							if (o != null)
								state = o.ToString();

							row["State"] = state;
						}

						//FileIndex
						row["FileIndex"] = idx++;

						dt.Rows.Add(row);
					}
				}
			}

			return dt;
		}

		/// <summary>
		/// Only the first matching preference row is read, and when no row exists the result is
		/// false.
		/// </summary>
		public static bool WantToSkipCopyingFiles(string userName, int idReport)
		{
			using (eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter taUPR = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter>())
			{
				ds1.UserReportPreferencesDataTable prefs = taUPR.GetData(userName, idReport);
				if (prefs.Count > 0)
					return prefs[0].skip;
			}

			return false;
		}

		public static List<string> GetEPRelFilePathsFromHD()
		{
			return CopyManager.GetEPRelFilePathsFromHD(SaveEPCtrl.ExportOptions);
		}

		protected void ButtonCopy_Click(object sender, EventArgs e)
		{
			try
			{
				List<string> selectedValues = GridViewFiles.SelectedValues;
				if (selectedValues != null && selectedValues.Count > 0)
				{
					//convert to ints
					List<int> intValues = new List<int>(selectedValues.Count);
					// int.Parse throws on a non-numeric value, and the catch below shows that
					// error as an alert.
					foreach (string value in selectedValues)
						intValues.Add(int.Parse(value));

					//start operation
					using (new Impersonator())
						CopyManager.ActualCopyFiles(
							DesignerManager.IDReport.Value,
							GetEPRelFilePathsFromHD(),
							intValues, Current.user.UserName);

					//save our setting: skip copying
					SaveSetting();

					//go forward
					GoForward();
				}
				else
				{
					// When nothing is selected the page shows a localized alert and stays put,
					// with nothing copied and no setting saved.
					string message = string.Empty;
					object o = GetLocalResourceObject("SelectAtLeastOneFileMessage");
					if (o != null)
						message = o.ToString();

					WebUtils.Alert(message, "selectSomething", ButtonCopy);
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void ButtonSkip_Click(object sender, EventArgs e)
		{
			try
			{
				// Skip saves the same setting that Copy saves but copies no files.
				SaveSetting();
				GoForward();
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// When a row already exists only skip changes and the stored copy value is written back as
		/// it was; otherwise a new row is inserted with skip.
		/// </summary>
		private void SaveSetting()
		{
			string userName = Current.user.UserName;
			int idReport = DesignerManager.IDReport.Value;
			bool skip = !CheckBoxShow.Checked;
			using (eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter taUPR = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.UserReportPreferencesTableAdapter>())
			{
				ds1.UserReportPreferencesDataTable prefs = taUPR.GetData(userName, idReport);
				if (prefs.Count > 0)
				{
					taUPR.UpdateQuery(skip,
						prefs[0].copy,
						userName, idReport);
				}
				else
				{
					taUPR.InsertQuerySkip(userName, idReport, skip);
				}
			}
		}

		private void GoForward()
		{
			// epProperties decides whether the user goes on to the properties page or back into
			// the designer with the current report name.
			if (Parameters.epProperties)
			{
				WebLogic.HistoryManager.Redirect(SaveEP.GetRedirectAddressForProperties(Parameters));
			}
			else //EPDesigner can only be called form within the designer context
			{
				WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddressForOpeningEP(eXPorter2Logic.DesignerParamsManager.reportName));
			}

		}

		public string GetMenuTitle()
		{
			string menuTitle = string.Empty;
			object o = GetLocalResourceObject("MenuTitle");
			if (o != null)
				menuTitle = o.ToString();

			return menuTitle;
		}

		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
	}
}
