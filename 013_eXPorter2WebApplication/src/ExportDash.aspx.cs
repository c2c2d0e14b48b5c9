/*
 * Drives the dashboard export form by keeping one DashExportSettings per integer index in a
 * session dictionary. The form's folder and filename boxes are filled from that entry, and each
 * button rebuilds the settings from the grid selection and the text boxes. Browsing saves the
 * current settings under a fresh random index and sends the user to the chooser with a return
 * address that carries that index. On the first load after returning, the page applies the chosen
 * path to that entry. Next validates, saves under the page's index and redirects to the export
 * worker, while Cancel drops the whole dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.dashboard;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2DataRepo.models;
using eXPorter2Common.exportImport;
using eXPorter2Logic.reportExport;
using eXPorter2Common;

namespace eXPorter2WebApplication {
	public partial class ExportDash : eXPorter2Page<ExportDashParams> {

        #region Protected members

		protected void Page_Load(object sender, EventArgs e) {
			SetTitle("Export Dashboards");
			// MyDataBind and the settings property both read Parameters.index, so a request
			// without parameters is sent to the main panel instead.
			if (Parameters == null) {
				HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
			}
			// Binding only on the first request keeps postbacks from overwriting what the user has
			// typed into the text boxes.
			if (!IsPostBack) {
				MyDataBind();
			}
		}

        #endregion

        #region Public members

        /// <summary>
        /// A random index points each new visit at an unused session slot, so the settings property
        /// builds defaults rather than reusing an earlier export's entry.
        /// </summary>
        public static String GetRedirectAddress() {
			return String.Format("~/admin/ExportDash.aspx?index={0}", Utils.random.Next());
		}

        /// <summary>
        /// The index is the one under which the browse handlers stored their settings copy;
        /// pathIsFile=1 tells the settings property to split the chosen path into a folder and a
        /// name.
        /// </summary>
        public String GetRedirectAddressForReturnFromFileSelection(int index) {
            return String.Format("~/admin/ExportDash.aspx?index={0}&pathIsFile=1", index.ToString());
        }

        public String GetRedirectAddressForReturnFromFolderSelection(int index) {
            return String.Format("~/admin/ExportDash.aspx?index={0}&pathIsFile=0", index.ToString());
        }

        #endregion

        #region Overriden methods

        public override String GetMenuTitle() {
            return "Export Dashboards";
		}

        #endregion

        #region Private methods

		private void MyDataBind() {
			DashExportSettings options = LocalExportOptions;
			// Stored folders are relative; GenerateDisplayFolder turns one into display text, and
			// GetOptions converts it back with DisplayTextToRelativeDir.
			TextBoxDestFolder.Text = CExportReportManager.GenerateDisplayFolder(options.folder);
			TextBoxFileName.Text = options.filename;

			//Generate the export url
            lblDataUrl.Text = JsonExportDash.GetUrl(Parameters.index);
		}

        /// <summary>
        /// Returns the session settings for Parameters.index, creating and storing defaults when
        /// that slot is empty. For example, on a first load with path 'exports/q1/sales.dat' and
        /// pathIsFile=1, the folder becomes 'exports/q1' and the filename becomes 'sales'.
        /// </summary>
        private DashExportSettings LocalExportOptions {
			get {
                DashExportSettings options = ExportDash.GetExportOptionsFromSession(Parameters.index);
				if (options != null) {
					if (!IsPostBack) {
                        // A missing or false cancelled flag both count as a confirmed choice, and
                        // a null path leaves the settings unchanged.
                        if ( Parameters.pathIsFile.HasValue && (!Parameters.cancelled.HasValue || !Parameters.cancelled.Value)) {
							// An item was chosen
							String val = Parameters.path;
                            if (val != null) {
                                if (Parameters.pathIsFile.Value) {
									// A filename, update folder and filename
									String folder = System.IO.Path.GetDirectoryName(val).Replace('\\', '/');
									String reportName = System.IO.Path.GetFileNameWithoutExtension(val);
									options.folder = folder;
									options.filename = reportName;
								} else {
									// A folder, update only the folder
									options.folder = val;
								}
							}
						}
					}
				} else {
                    // Generate a new one
                    options = new DashExportSettings(CExportReportManager.GenerateDefaultDisplayFolder());
                    ExportDash.SetExportOptionsToSession(Parameters.index, options);
				}
				return options;
			}
		}

        /// <summary>
        /// Creates the per-session dictionary on first use; storing under an index that already
        /// exists replaces its settings.
        /// </summary>
        private static void SetExportOptionsToSession(int index, DashExportSettings exportOptions) {
			HttpSessionState hs = HttpContext.Current.Session;
            Dictionary<int, eXPorter2Common.exportImport.DashExportSettings> exportOptionsCollection = hs[oldWSKeys.ExportDash_Temp] as Dictionary<int, eXPorter2Common.exportImport.DashExportSettings>;
			
			if (exportOptionsCollection == null) {
				// Create new collection
                exportOptionsCollection = new Dictionary<int, DashExportSettings>();
                hs[oldWSKeys.ExportDash_Temp] = exportOptionsCollection;
			}

			exportOptionsCollection[index] = exportOptions;
		}

        private static void ClearSessionExportOptions() {
			HttpSessionState hs = HttpContext.Current.Session;
            hs[oldWSKeys.ExportDash_Temp] = null;
        }

        /// <summary>
        /// Removes the settings of every index in the session, not only this page's entry.
        /// </summary>
        public static void Clear() {
            ClearSessionExportOptions();
        }

        /// <summary>
        /// Returns null both when no dictionary exists yet and when the index has no entry;
        /// LocalExportOptions treats that null as the cue to create defaults.
        /// </summary>
        public static DashExportSettings GetExportOptionsFromSession(int index) {
			HttpSessionState hs = HttpContext.Current.Session;
            Dictionary<int, eXPorter2Common.exportImport.DashExportSettings> exportOptionsCollection = hs[oldWSKeys.ExportDash_Temp] as Dictionary<int, eXPorter2Common.exportImport.DashExportSettings>;

			if (exportOptionsCollection != null && exportOptionsCollection.ContainsKey(index)) {
				return exportOptionsCollection[index];
			}
            return null;
		}

		/// <summary>
		/// Stores a snapshot of the form under a new random index rather than the page's own, so
		/// the chooser returns to that copy while the original slot keeps its earlier settings.
		/// </summary>
		private void OnChooseFolder() {
            DashExportSettings options = GetOptions();
            Int32 rnd = Utils.random.Next();
            SetExportOptionsToSession(rnd, options);
            String returnAddress = ((ExportDash)Page).GetRedirectAddressForReturnFromFolderSelection(rnd);
			HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(options.folder, returnAddress, true));
		}

		private void OnChooseFile() {
            DashExportSettings options = GetOptions();
            Int32 rnd = Utils.random.Next();
            SetExportOptionsToSession(rnd, options);
			String returnAddress = ((ExportDash)Page).GetRedirectAddressForReturnFromFileSelection(rnd);
			HistoryManager.Redirect(ChooseAnyFileAdmin.GetRedirectAddress(EFSEntryType.exportDash, options.folder, options.filename, returnAddress));
		}

		/// <summary>
		/// Exceptions raised while reading the grid selection or building the redirect are shown as
		/// an alert instead of failing the postback.
		/// </summary>
		protected void ButtonBrowseFolder_Click(object sender, EventArgs e) {
			try {
				OnChooseFolder();
			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void ButtonBrowseFile_Click(object sender, EventArgs e) {
			try {
				OnChooseFile();
			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

        /// <summary>
        /// Passes the grid's select-all flag and per-dashboard choices, together with the stored
        /// settings, to SearchDashs and keeps only the dashboard names.
        /// </summary>
        private List<String> GetSelectedDashs() {
			Boolean? selectAll;
			Dictionary<String, Boolean> ReportsAccordingtoselection;
			ExportDashGrid1.FetchData(out selectAll, out ReportsAccordingtoselection);
            DashExportSettings s = ExportDash.GetExportOptionsFromSession(this.Parameters.index);
            List<String> dashNames = JsonExportDash.SearchDashs(s, null, null, true, selectAll, ReportsAccordingtoselection)
                .Select(d => d.DashboardName).ToList();
            return dashNames;
		}

        private DashExportSettings GetOptions() {
            List<string> dashs = this.GetSelectedDashs();
			String dir = CExportReportManager.DisplayTextToRelativeDir(TextBoxDestFolder.Text.Trim());
			String filename = TextBoxFileName.Text.Trim();
			// A blank filename is stored as null rather than as an empty string.
			if (filename.Length == 0) {
				filename = null;
			}
            return new DashExportSettings(dashs, dir, filename);
		}

		protected void ButtonNext_Click(object sender, EventArgs e) {
			try {
				// Checks run in order: at least one dashboard must be selected, then a filename
				// must be given; only after both pass are the settings saved and the redirect
				// made.
				if (Page.IsValid) {
					DashExportSettings options = GetOptions();
					if (options.dashNames == null || options.dashNames.Count == 0) {
						// Select a dashboard
						String msg = string.Empty;
						object o = GetGlobalResourceObject("WebResources", "SelectDashboard");
						if (o != null) { msg = o.ToString(); }
						WebUtils.Alert(msg, "SelectDashboard", ButtonNext);
                    } else if (string.IsNullOrEmpty(options.filename)) {
                        // Enter the file name
                        String msg = "Please provide the file name.";
                        WebUtils.Alert(msg, "FilenameEmpty", ButtonNext);
                    } else {
						Int32 index = Parameters.index;
                        SetExportOptionsToSession(index, options);
                        // For example, 'sales' has an empty extension and gets the export
                        // extension appended, while 'sales.v2' has '.v2', which differs, so it
                        // becomes 'sales.v2' followed by the export extension.
                        String fileExtension = System.IO.Path.GetExtension(options.filename).ToLower();
                        String exportExtension = FileManagerControl.GetExportFileExtension(EFSEntryType.exportDash);
                        if (fileExtension != exportExtension) {
                            options.filename += exportExtension;
                        }
                        // Go to next page
                        HistoryManager.Redirect(ExportWorking.GetRedirectAddress(index, EImportType.Dash));
					}
				}
			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", ButtonNext);
			}
		}

		protected void ButtonCancel_Click(object sender, EventArgs e) {
			try {
				// Clearing before the redirect drops every stored export entry for the session,
				// including the copies made for browsing.
				Clear();
                WebLogic.HistoryManager.OnCancelButtonClick();
				Response.Redirect(MainPanel.GetRedirectAddress());
			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", ButtonCancel);
			}
		}
        #endregion
    }

    public class ExportDashParams : IGather{
        public Boolean? pathIsFile = null;
        public Boolean? cancelled = null;
        public int index;
        public string path;

        /// <summary>
        /// Succeeds only when the request carries a parseable integer index; the other parameters
        /// are optional and stay null when blank. pathIsFile and cancelled are true only for the
        /// exact value '1', and any other non-blank value gives false.
        /// </summary>
        public bool Gather() {
            // index
            string indexStr = WebUtils.Request("index");
            int aux;
            if (indexStr != null && indexStr.Trim() != string.Empty) {
                if (int.TryParse(indexStr, out aux)) {
                    index = aux;
                } else {
                    return false;
                }
            } else { return false; }

            // pathIsFile
            string pathIsFileStr = WebUtils.Request("pathIsFile");
            if (pathIsFileStr != null && pathIsFileStr.Trim() != string.Empty) {
                pathIsFile = pathIsFileStr == "1";
            }


            // path
            string pathStr = WebUtils.Request("path");
            if (pathStr != null && pathStr.Trim() != string.Empty) {
                path = pathStr;
            }

            // cancelled
            string cancelledStr = WebUtils.Request("cancelled");
            if (cancelledStr != null && cancelledStr.Trim() != string.Empty) {
                cancelled = cancelledStr == "1";
            }

            return true;
        }
    }
}
