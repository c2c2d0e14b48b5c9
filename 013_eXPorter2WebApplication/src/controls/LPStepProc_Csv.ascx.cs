/*
 * User control that edits a process step turning an Excel sheet into a CSV file. Its ParamStateCsv
 * holds the workbook, the sheet list and selection, the destination folder and file name, the
 * delimiter and the escape mode, and moves between the form, ViewState, the session and the LP
 * line list. Each browse button gathers the form, stores it in a session dictionary under a random
 * index and redirects to a chooser. It passes 0, 1 or 2, the values MyDataBind's Tag branches
 * handle. On return, MyDataBind rebuilds state, applies the chosen Path, refreshes sheets and
 * binds controls. GetLine and ApplyUpdate turn the gathered state into an LPLineProcessCsv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using eXPorter2Logic.reportExport;
using System.Web;
using System.Web.SessionState;
using eXPorter2Worker.reportExport;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
	public partial class LPStepProc_Csv : eControl, ILPStepControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
				Page.SetFocus(ButtonBrowse);
		}

		protected void ButtonBrowse_Click(object sender, EventArgs e)
		{
			try
			{
				// The displayed text goes through DisplayTextToRelativeDir, and an empty result is
				// treated like null, so the chooser gets no initial directory.
				string initialDir = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxSrc.Text.Trim(), true);
				if (initialDir != null && initialDir.Length == 0) initialDir = null;

				// The form must be saved before redirecting, because the redirect leaves this page
				// and LocalState later finds the values again only through this index.
				int tempParamStateIndex = SaveState();
				string returnAddress = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, tempParamStateIndex, 0);

				// The chooser is limited to excel-type entries.
				HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.excel, null, initialDir, returnAddress));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
			}
		}

		protected void ButtonBrowseDestFolder_Click(object sender, EventArgs e)
		{
			try
			{
				string initialDir = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxDest.Text.Trim(), true);
				if (initialDir != null && initialDir.Length == 0) initialDir = null;

				int tempParamStateIndex = SaveState();
				string returnAddress = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, tempParamStateIndex, 1);

				HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddress(initialDir, returnAddress, true));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
			}
		}

		protected void ButtonBrowseDestFile_Click(object sender, EventArgs e)
		{
			try
			{
				string initialFile = null;

				// An initial file is built only when the source box is filled. Without a file
				// name, the destination plus "/" is used; e.g. dest "out" and name "a.csv" give
				// "out/a.csv" before conversion.
				if (TextBoxSrc.Text.Trim().Length > 0)
				{
					if (TextBoxFilename.Text.Trim().Length > 0)
						initialFile = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxDest.Text.Trim() + "/" + TextBoxFilename.Text.Trim(), true);
					else
						initialFile = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxDest.Text.Trim() + "/", true);
				}

				if (initialFile != null && initialFile.Length == 0) initialFile = null;

				int tempParamStateIndex = SaveState();
				string returnAddress = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, tempParamStateIndex, 2);

				// The filter matches the two extensions GetExtensionArray accepts.
				HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressExt("*.csv;*.txt", null, initialFile, returnAddress));
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
			}
		}

		/// <summary>
		/// These read the return parameters from the hosting page, which must implement ILPStepProc
		/// or the cast throws.
		/// </summary>
		private string Path { get { return ((ILPStepProc)Page).Path; } }
		private int? Index { get { return ((ILPStepProc)Page).Index; } }
		private int? StepIndex { get { return ((ILPStepProc)Page).StepIndex; } }
		private int? Tag { get { return ((ILPStepProc)Page).Tag; } }
		public bool MyDataBind()
		{
			try
			{
				ParamStateCsv paramState = LocalState;

				// A chosen Path is applied only when the page returned from a chooser with both a
				// path and a tag.
				if (Path != null && Tag.HasValue)
				{
					if (Tag.Value == 1) //Directory
					{
						// The folder arrives URL-encoded and is normalised to forward slashes, so
						// "a\b" becomes "a/b".
						string directory = HttpUtility.UrlDecode(Path);
						directory = directory.Replace('\\', '/');
						if (paramState.data.destinationPath != directory)
							paramState.data.destinationPath = directory;

					}
					else if (Tag.Value == 2) //Dest File
					{
						string file = HttpUtility.UrlDecode(Path);

						// The picked file is split into folder and base name, e.g.
						// "out\report.TXT" gives "out" and "report". A result without a file name
						// leaves the state unchanged.
						string resultDir = System.IO.Path.GetDirectoryName(file).Replace('\\', '/');
						string resultFile = System.IO.Path.GetFileNameWithoutExtension(file);


						if ((paramState.data.destinationPath != resultDir
							|| paramState.data.fileName != resultFile)
							&& resultFile.Length > 0)
						{
							paramState.data.destinationPath = resultDir;
							paramState.data.fileName = resultFile;

							// The original extension is kept when its lowercase form is listed;
							// otherwise the first entry is used. So "report.TXT" stays
							// "report.TXT" and "data.xls" becomes "data.csv".
							string[] extArray = GetExtensionArray();
							string ext = System.IO.Path.GetExtension(file);
							if (Array.IndexOf(extArray, ext.ToLower()) < 0)
								ext = extArray[0];

							paramState.data.fileName += ext;
						}
					}
					else if (Tag.Value == 0) //Excel
					{
						// Sheets are reloaded for a different workbook or a pending refresh. The
						// selection resets to -1 because old indices do not fit the new list.
						if (paramState.data.workbookPath != Path || paramState.data.needsSheetListRefreshing)
						{
							paramState.data.workbookPath = Path;
							paramState.data.sheetArray = ExcelUtils.GetSheetNames(
								eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)
								).ToArray();

							paramState.data.selectedSheetIndex = -1;
							paramState.data.needsSheetListRefreshing = false;
						}
					}
				}

				// A pending refresh keeps the previous sheet by name. E.g. with [A,B,C] and index
				// 1, "B" is remembered, and a new list [B,C] gives index 0. If "B" is gone,
				// IndexOf gives -1, meaning no selection.
				if (paramState.data.workbookPath != null && paramState.data.needsSheetListRefreshing)
				{
					string selectedSheet = null;
					if (paramState.data.sheetArray != null && paramState.data.selectedSheetIndex >= 0 && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length)
						selectedSheet = paramState.data.sheetArray[paramState.data.selectedSheetIndex];

					paramState.data.sheetArray = ExcelUtils.GetSheetNames(
							eXPorter2Utils.FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName)
							).ToArray();

					paramState.data.selectedSheetIndex = -1;
					paramState.data.needsSheetListRefreshing = false;

					if (selectedSheet != null)
						paramState.data.selectedSheetIndex = Array.IndexOf(paramState.data.sheetArray, selectedSheet);
				}

				MyDataBind(paramState);

				return true;
			}
			catch (Exception ex)
			{
				// On any failure the panel is hidden and false is returned, so the caller can tell
				// that binding failed.
				WebUtils.Alert(MyError.Print(ex), "errorCsv", this);
				PanelSheetToCsv.Visible = false;
				return false;
			}
		}

		private void MyDataBind(ParamStateCsv paramState)
		{
			TextBoxSrc.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.workbookPath, true);
			TextBoxDest.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
			TextBoxFilename.Text = paramState.data.fileName;

			TextBoxColDelimiter.Text = paramState.data.colDelimiter;

			// Each of the three escape types checks exactly one radio button.
			rbEscapeOn.Checked = paramState.data.csvEscapeType == ECsvEscapeType.ALL;
			rbEscapeNonEmptyOnly.Checked = paramState.data.csvEscapeType == ECsvEscapeType.NON_EMPTY_ONLY;
			rbEscapeOff.Checked = paramState.data.csvEscapeType == ECsvEscapeType.NONE;

			// The drop-down is rebound only when a workbook is set; otherwise it keeps its current
			// items.
			if (paramState.data.workbookPath != null)
			{
				ddlSheets.Items.Clear();
				ddlSheets.DataSource = paramState.data.sheetArray;
				ddlSheets.DataBind();

				if (paramState.data.selectedSheetIndex >= 0)
					ddlSheets.SelectedIndex = paramState.data.selectedSheetIndex;
			}

			PanelSheetToCsv.Visible = true;

			// Keeping the bound state in ViewState lets GatherState update it on later postbacks
			// instead of starting from a new object.
			LastParamState = paramState;
		}

		private ParamStateCsv LastParamState
		{
			get { return ViewState["LastParamState"] as ParamStateCsv; }
			set { ViewState["LastParamState"] = value; }
		}

		private int SaveState()
		{
			ParamStateCsv paramState = GatherState();
			// The random index keys the saved state in the session dictionary, and an existing
			// entry with the same index is overwritten.
			int index = eXPorter2Utils.Utils.random.Next();

			SetStateToSession(index, paramState);

			return index;
		}

		private ParamStateCsv GatherState()
		{
			string srcFile = CExportReportManager.DisplayTextToRelativeDir(TextBoxSrc.Text.Trim(), true);

			string selectedSheet = ddlSheets != null && ddlSheets.SelectedIndex >= 0 ? ddlSheets.SelectedValue : null;
			string[] sheetArray = null;

			int? selectedSheetIndex = null;
			if (ddlSheets != null)
			{
				// Item 0 of the drop-down is skipped, so 4 items give a 3-element sheetArray.
				// selectedSheetIndex is still the drop-down's own index.
				if (ddlSheets.Items.Count > 1)
				{
					sheetArray = new string[ddlSheets.Items.Count - 1];
					for (int i = 1; i < ddlSheets.Items.Count; i++)
						sheetArray[i - 1] = ddlSheets.Items[i].Value;
				}

				selectedSheetIndex = ddlSheets.SelectedIndex;
			}

			string destDir = CExportReportManager.DisplayTextToRelativeDir(TextBoxDest.Text.Trim(), true);
			string destFile = TextBoxFilename.Text.Trim();

			string colDelimiter = TextBoxColDelimiter.Text;

			ECsvEscapeType csvEscapeType = rbEscapeOn.Checked ? ECsvEscapeType.ALL :
				rbEscapeNonEmptyOnly.Checked ? ECsvEscapeType.NON_EMPTY_ONLY : ECsvEscapeType.NONE;

			// Previously bound state is updated in place. Source, folder and file name overwrite
			// it only when not null, while delimiter and escape type always do. The sheet list and
			// index change only when the drop-down had more than one item.
			ParamStateCsv paramState = LastParamState;
			if (paramState != null)
			{
				//Source file
				if (srcFile != null)
					paramState.data.workbookPath = srcFile;
				if (destDir != null)
					paramState.data.destinationPath = destDir;
				if (destFile != null)
					paramState.data.fileName = destFile;
				paramState.data.colDelimiter = colDelimiter;
				paramState.data.csvEscapeType = csvEscapeType;
				if (sheetArray != null)
				{
					paramState.data.sheetArray = sheetArray;
					paramState.data.selectedSheetIndex = selectedSheetIndex.HasValue ? selectedSheetIndex.Value : -1;
				}
			}
			else
				paramState = new ParamStateCsv(srcFile, destDir, destFile, selectedSheet, colDelimiter, csvEscapeType);

			return paramState;
		}

		/// <summary>
		/// State is taken first from the session entry named by Index. Next comes a new
		/// ParamStateCsv built from the existing step, when StepIndex is in range and holds an
		/// LPLineProcessCsv. Otherwise a default object is used.
		/// </summary>
		private ParamStateCsv LocalState
		{
			get
			{
				if (Index.HasValue)
				{
					ParamStateCsv state = GetStateFromSession(Index.Value);
					if (state != null)
						return state;
				}

				if (StepIndex.HasValue && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
				{
					LPLineProcessCsv LPLine = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessCsv;
					if (LPLine != null)
					{
						return new ParamStateCsv(LPLine.paramState);
					}
				}

				return new ParamStateCsv();
			}
		}

		private static ParamStateCsv GetStateFromSession(int index)
		{
			HttpSessionState session = HttpContext.Current.Session;
			// The session holds one dictionary keyed by SaveState's random index, and a missing
			// dictionary or key gives null.
			Dictionary<int, ParamStateCsv> paramStateDict = session[oldWSKeys.LPStepCsv_TempParamCsvDict] as Dictionary<int, ParamStateCsv>;
			if (paramStateDict != null && paramStateDict.ContainsKey(index))
				return paramStateDict[index];
			return null;
		}

		private static void SetStateToSession(int index, ParamStateCsv paramState)
		{
			HttpSessionState session = HttpContext.Current.Session;
			Dictionary<int, ParamStateCsv> paramStateDict = session[oldWSKeys.LPStepCsv_TempParamCsvDict] as Dictionary<int, ParamStateCsv>;
			// The dictionary is created and stored in the session on first use.
			if (paramStateDict == null)
			{
				paramStateDict = new Dictionary<int, ParamStateCsv>();
				session[oldWSKeys.LPStepCsv_TempParamCsvDict] = paramStateDict;
			}

			paramStateDict[index] = paramState;
		}

		public void ClearSessionParamState()
		{
			// This drops every saved state at once, including those from other browse round trips.
			Session[oldWSKeys.LPStepCsv_TempParamCsvDict] = null;
		}

		public bool OnButtonOKClick()
		{
			return true;
		}

		public LPLine GetLine()
		{
			ParamStateCsv paramState = GatherState();

			LPLineProcessCsv LPLine = new LPLineProcessCsv(paramState);

			return LPLine;
		}

		public void ApplyUpdate()
		{
			// StepIndex must have a value and point at an LPLineProcessCsv; otherwise Value or the
			// cast throws.
			LPLineProcessCsv LPLine = (LPLineProcessCsv)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);

			LPLine.paramState = GatherState();
		}

		/// <summary>
		/// The destination is derived from the workbook and sheet. E.g. "in/book.xlsx", sheet "S1"
		/// and old name "x.txt" give folder "in" and name "book-S1.txt". An old name of null or
		/// "x.doc" gives ".csv" instead.
		/// </summary>
		private void GenerateDestLocation(ParamStateCsv paramState, string workbookPath, string sheetName)
		{
			string oldFileExt = System.IO.Path.GetExtension(paramState.data.fileName ?? "");

			paramState.data.destinationPath = System.IO.Path.GetDirectoryName(workbookPath).Replace('\\', '/');

			paramState.data.fileName = System.IO.Path.GetFileNameWithoutExtension(workbookPath);
			if (sheetName != null)
				paramState.data.fileName += string.Format("-{0}", sheetName);

			string[] extArray = GetExtensionArray();
			if (Array.IndexOf(extArray, oldFileExt.ToLower()) < 0)
				oldFileExt = extArray[0];

			paramState.data.fileName += oldFileExt;
		}

		private string[] GetExtensionArray()
		{
			return new string[] { ".csv", ".txt" };
		}

		protected void ddlSheet_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ParamStateCsv paramState = GatherState();

				string selectedSheet = null;

				// A valid selection suggests a new destination from the sheet name; otherwise both
				// destination boxes are cleared.
				if (paramState.data.selectedSheetIndex >= 0)
				{
					selectedSheet = paramState.data.sheetArray[paramState.data.selectedSheetIndex];

					GenerateDestLocation(paramState, paramState.data.workbookPath, selectedSheet);

					TextBoxDest.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.destinationPath, true);
					TextBoxFilename.Text = paramState.data.fileName;
				}
				else
				{
					TextBoxDest.Text = null;
					TextBoxFilename.Text = null;
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (System.Web.UI.Control)sender);
			}
		}
	}
}
