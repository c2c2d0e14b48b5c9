/*
 * Drives back and forward navigation through the multi-page import wizard used by the user,
 * dictionary, export-profile, launch-profile and dashboard imports. The public GoNext and GoBack
 * methods test the concrete page type and hand off to a private per-page handler. Each handler
 * reads the wizard's import type and, where the path branches, the selections kept in session
 * settings under the request's index. It then redirects to the next page's address. Nested
 * settings are reached by import type: export-profile imports hold EPImportSettings directly,
 * launch-profile imports reach it through LPImportSettings, and dashboard imports go through
 * DashImportSettings and then its LP settings. Most redirects pass the same index and import type
 * on, so the next page finds the same session data.
 */
using System;

namespace eXPorter2WebApplication
{
    using eXPorter2Logic.exportImport;

    using eXPorter2WebApplication.WebLogic;

    /// <summary>
    /// Base for the import wizard pages. The Parameters object inherited from
    /// eXPorter2Page&lt;T&gt; must be an ImportParams at run time, or the first use of importParams
    /// in any handler below throws.
    /// </summary>
    public abstract class ImportPage<T> : eXPorter2Page<T>, eXPorter2Controls.IMenuController
        where T : class, IGather, new()
    {
        #region pseudo abstract methods

        /// <summary>
        /// Maps the import type to a WebResources key and returns that resource's text. For
        /// example, Dictionaries gives the key ImportDictionaries. If the resource lookup returns
        /// null, the result is an empty string. The method is sealed, so every import page shows
        /// the same menu title for a given import type.
        /// </summary>
        public sealed override string GetMenuTitle()
        {
            string key = string.Empty;
            object resObj = null;
            
            if (this.importParams.importType == eXPorter2Common.EImportType.User)
            {
                key = "ImportUsers";
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.Dictionaries)
            {
                key = "ImportDictionaries";
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                key = "ImportEPs";
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                key = "ImportLPs";
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.Dashboard)
            {
                key = "ImportDashboards";
            }
            else
            {
                // Any import type not listed above is rejected. The exception text comes from the
                // UnsupportedImportTypeException resource and is empty if that resource is
                // missing.
                string pageAlert = string.Empty;
                resObj = GetGlobalResourceObject("WebResources", "UnsupportedImportTypeException");
                if (resObj != null)
                {
                    pageAlert = resObj.ToString();
                }
                throw new Exception(pageAlert);
            }
            
            // Reached only when a key was set, because the else branch always throws.
            string result = string.Empty;
            resObj = GetGlobalResourceObject("WebResources", key);
            if (resObj != null)
            {
                result = resObj.ToString();
            }

            return result;
        }

        #endregion

        #region properties

        /// <summary>
        /// Casts Parameters again on every access rather than caching the result. A mismatch throws
        /// a plain Exception with a fixed English message rather than a resource text.
        /// </summary>
        private ImportParams importParams
        {
            get
            {
                ImportParams prms = this.Parameters as ImportParams;
                if (prms == null)
                {
                    const string pageAlert = "T is of a wrong type in ImportPage<T>";
                    throw new Exception(pageAlert);
                }

                return prms;
            }
        }

        #endregion
        #region button events

        /// <summary>
        /// Dispatches on the runtime type of this page, and the first matching type wins. For a
        /// page type not listed here, including every result page, the call does nothing.
        /// </summary>
        public void GoNext()
        {
            if (this is ImportDashStep2)       { this.GoNext_DashStep2();      }
            else if (this is ImportDictStep2)  { this.GoNext_DictStep2();      }
            else if (this is ImportDictStep3)  { this.GoNext_DictStep3();      }
            else if (this is ImportDictStep4)  { this.GoNext_DictStep4();      }
            else if (this is ImportDictStep5)  { this.GoNext_DictStep5();      }
            else if (this is ImportEPStep2)    { this.GoNext_EPStep2();        }
            else if (this is ImportEPStep3)    { this.GoNext_EPStep3();        }
            else if (this is ImportLPStep2)    { this.GoNext_LPStep2();        }
            else if (this is ImportUserProcess){ this.GoNext_UserProcess();    }
            else if (this is ImportVariable)   { this.GoNext_Variable();       }
            else if (this is ImportSubReport)  { this.GoNext_SubReport();      }
            else if (this is ImportUserStep2)  { this.GoNext_UserStep2();      }
            else if (this is ImportUserMapping){ this.GoNext_UserMapping();    }
        }

        public void GoBack()
        {
            // Runs for every back click before the type dispatch, even when no branch below
            // matches.
            HistoryManager.OnCancelButtonClick();

            if (this is ImportDashResult)           { this.GoBack_DashResult();             }
            else if (this is ImportDashStep2)       { this.GoBack_DashStep2();              }
            else if (this is ImportDictResult)      { this.GoBack_DictResult();             }
            else if (this is ImportDictStep2)       { this.GoBack_DictStep2();              }
            else if (this is ImportDictStep3)       { this.GoBack_DictStep3();              }
            else if (this is ImportDictStep4)       { this.GoBack_DictStep4();              }
            else if (this is ImportDictStep5)       { this.GoBack_DictStep5();              }
            else if (this is ImportEPResult)        { this.GoBack_EPResult();               }
            else if (this is ImportEPStep2)         { this.GoBack_EPStep2();                }
            else if (this is ImportEPStep3)         { this.GoBack_EPStep3();                }
            else if (this is ImportLPResult)        { this.GoBack_LPResult();               }
            else if (this is ImportLPStep2)         { this.GoBack_LPStep2();                }
            else if (this is ImportUserProcess)     { this.GoBack_UserProcess();            }
            else if (this is ImportUserProcessResult) { this.GoBack_UserProcessResult();    }
            else if (this is ImportVariable)        { this.GoBack_Variable();               }
            else if (this is ImportVariableResult)  { this.GoBack_VariableResult();         }
            else if (this is ImportSubReport)       { this.GoBack_SubReport();              }
            else if (this is ImportSubReportResult) { this.GoBack_SubReportResult();        }
            else if (this is ImportUserStep2)       { this.GoBack_UserStep2();              }
            else if (this is ImportUserMapping)     { this.GoBack_UserMapping();            } 
        }

        /// <summary>
        /// Finds the last page visited on the export-profile branch by reversing the forward order
        /// EPStep3 → SubReport → Variable → dictionary steps. Selected variables plus selected
        /// dictionaries go back to DictStep5 with the run-variables flag set to true. Variables
        /// alone go back to ImportVariable. Otherwise, selected sub-reports go back to
        /// ImportSubReport, and with none of these the target is EPStep3.
        /// </summary>
        private void GoBackToEP(EPImportSettings epImportSettings)
        {
            if (epImportSettings.variableImportsSettings != null &&
                epImportSettings.variableImportsSettings.GetSelectedItems().Count > 0)
            {
                // Counts dictionaries in every selection mode, the same test GoNext_Variable uses
                // to decide whether the dictionary steps were shown on the way forward.
                if (epImportSettings.dictImportSettings.GetSelectedItems(
                        DictImportSettings.ESelectionMode.all).Count > 0)
                {
                    HistoryManager.Redirect(
                        ImportDictStep5.GetRedirectAddress(this.importParams.index, this.importParams.importType, true));
                }
                else
                {
                    HistoryManager.Redirect(ImportVariable.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                }
            }
            else if (epImportSettings.viewImportsSettings != null &&
                     epImportSettings.viewImportsSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportSubReport.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(ImportEPStep3.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// Mirrors the forward choice in GoNext_LPStep2. If any user processes were selected, the
        /// process page was the last launch-profile step; otherwise it was LPStep2.
        /// </summary>
        private void GoBackToLP(LPImportSettings lpImportSettings)
        {
            if (lpImportSettings.processImportSettings != null &&
                lpImportSettings.processImportSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportUserProcess.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(ImportLPStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// From the dashboard result page, walks back into the deepest branch actually taken.
        /// Export profiles selected inside the launch profiles come first, then launch profiles,
        /// then the dashboard selection page.
        /// </summary>
        private void GoBack_DashResult()
        {
            DashImportSettings importSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index);

            if (importSettings.lpImportSettings != null &&
                importSettings.lpImportSettings.GetSelectedItems().Count > 0)
            {
                if (importSettings.lpImportSettings.epImportSettings != null &&
                    importSettings.lpImportSettings.epImportSettings.GetSelectedItems(EPImportItem.ESel.selected).Count > 0)
                {
                    GoBackToEP(importSettings.lpImportSettings.epImportSettings);
                }
                else
                {
                    GoBackToLP(importSettings.lpImportSettings);
                }
            }
            else
            {
                HistoryManager.Redirect(ImportDashStep2.GetRedirectAddress(this.importParams.index));
            }
        }

        /// <summary>
        /// When the user import settings are empty, the mapping page was skipped on the way forward
        /// (see GoNext_UserStep2). Going back therefore goes through GoBack_UserStep2 to the start
        /// page for the import type; otherwise it returns to the mapping page.
        /// </summary>
        private void GoBack_DashStep2()
        {
            UserImportSettings importSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(this.importParams.index);
            if (importSettings.IsEmpty())
            {
                this.GoBack_UserStep2();
            }
            else
            {
                HistoryManager.Redirect(
                    ImportUserMapping.GetRedirectAddressWhenGettingBack(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// If the dashboard has selected launch profiles, the flow continues into LPStep2 with the
        /// Dashboard import type kept, so the LP handlers later read the LP settings nested in the
        /// dashboard settings. Otherwise the flow goes straight to the Importing page.
        /// </summary>
        private void GoNext_DashStep2()
        {
            DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index);
            LPImportSettings lpImportSettings = dashImportSettings.lpImportSettings;
            if (lpImportSettings != null && lpImportSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportLPStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// The dictionary result page serves both standalone dictionary imports and the
        /// dictionaries pulled in by export-profile variables (forRunVarsDict). In both cases it
        /// returns to DictStep5 with the flag preserved.
        /// </summary>
        private void GoBack_DictResult()
        {
            if (this.importParams.importType == eXPorter2Common.EImportType.Dictionaries || this.importParams.forRunVarsDict)
            {
                // Calls Response.Redirect directly instead of HistoryManager, and returns so that
                // the export-profile lookup below is not reached.
                Response.Redirect(ImportDictStep5.GetRedirectAddress(this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
                return;
            }

            // Any other case finds the export-profile settings at the nesting level for its import
            // type and goes back through GoBackToEP.
            EPImportSettings epImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.ExportProfiles:
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
                    break;
                case eXPorter2Common.EImportType.LaunchProfiles:
                    epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
                    break;
                // Any import type other than the two above, Dashboard included, is read from the
                // dashboard settings through their launch-profile settings.
                default:
                    epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
                    break;
            }

            this.GoBackToEP(epImportSettings);
        }

        /// <summary>
        /// Dictionary step 2 is entered from four places: the user mapping page (Dictionaries
        /// type), ImportVariable (forRunVarsDict), EPStep2 (ExportProfiles type) and the
        /// launch-profile pages (LaunchProfiles or Dashboard type). The checks below undo each of
        /// these entries in turn.
        /// </summary>
        private void GoBack_DictStep2()
        {
            if (this.importParams.importType == eXPorter2Common.EImportType.Dictionaries)
            {
                UserImportSettings usersImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(this.importParams.index);
                if (usersImportSettings.IsEmpty())
                {
                    this.GoBack_UserStep2();
                }
                else
                {
                    HistoryManager.Redirect(
                        ImportUserMapping.GetRedirectAddressWhenGettingBack(this.importParams.index, this.importParams.importType));
                }
                return;
            }

            // This test must come before the ExportProfiles test. An export-profile import that
            // reached the dictionaries through ImportVariable has to return there, not to EPStep2.
            if (this.importParams.forRunVarsDict)
            {
                HistoryManager.Redirect(ImportVariable.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                return;
            }

            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                HistoryManager.Redirect(ImportEPStep2.GetRedirectAddress(this.importParams.index));
                return;
            }

            // Launch-profile and dashboard imports reach DictStep2 from LPStep2 or
            // ImportUserProcess, and GoBackToLP chooses between them using the process selections.
            LPImportSettings lpImportSettings;
            if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index);
            }
            else
            {
                lpImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings;
            }

            this.GoBackToLP(lpImportSettings);
        }

        /// <summary>
        /// Dictionary steps 2 to 5 form a fixed chain. forRunVarsDict travels in each address so
        /// that later steps know which branch they are on.
        /// </summary>
        private void GoNext_DictStep2()
        {
            HistoryManager.Redirect(
                ImportDictStep3.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        private void GoBack_DictStep3()
        {
            HistoryManager.Redirect(
                ImportDictStep2.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        private void GoNext_DictStep3()
        {
            HistoryManager.Redirect(
                ImportDictStep4.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        /// <summary>
        /// Back from step 4 skips step 3 and returns to step 2. Step 5, by contrast, goes back just
        /// one step.
        /// </summary>
        private void GoBack_DictStep4()
        {
            HistoryManager.Redirect(
                ImportDictStep2.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        private void GoNext_DictStep4()
        {
            HistoryManager.Redirect(
                ImportDictStep5.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        private void GoBack_DictStep5()
        {
            HistoryManager.Redirect(
                ImportDictStep4.GetRedirectAddress(
                    this.importParams.index, this.importParams.importType, this.importParams.forRunVarsDict));
        }

        /// <summary>
        /// Standalone dictionary imports and the run-variables pass end the wizard at the Importing
        /// page. Otherwise the dictionary steps came after EPStep2 or the launch-profile pages, so
        /// the flow resumes at EPStep3.
        /// </summary>
        private void GoNext_DictStep5()
        {
            if (this.importParams.importType == eXPorter2Common.EImportType.Dictionaries || this.importParams.forRunVarsDict)
            {
                HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                return;
            }

            HistoryManager.Redirect(ImportEPStep3.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// Returns to the start page of the import type. User, and any type not listed, goes to the
        /// user import start page. These start addresses take no index.
        /// </summary>
        private void GoBack_UserStep2()
        {
            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.Dictionaries:
                    HistoryManager.Redirect(ImportDict.GetRedirectAddress());
                    break;

                case eXPorter2Common.EImportType.ExportProfiles:
                    HistoryManager.Redirect(ImportEP.GetRedirectAddress());
                    break;
                
                case eXPorter2Common.EImportType.LaunchProfiles:
                    HistoryManager.Redirect(ImportLP.GetRedirectAddress());
                    break;
                
                case eXPorter2Common.EImportType.Dashboard:
                    HistoryManager.Redirect(ImportDash.GetRedirectAddress());
                    break;

                default:
                    HistoryManager.Redirect(ImportUser.GetRedirectAddress());
                    break;
            }            
        }

        /// <summary>
        /// A pure user import finishes after this step. For the other types, empty user settings
        /// skip the mapping page by calling GoNext_UserMapping directly. This is why each Step2
        /// back handler checks IsEmpty to decide where to return.
        /// </summary>
        private void GoNext_UserStep2()
        {
            if (this.importParams.importType == eXPorter2Common.EImportType.User)
            {
                HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                UserImportSettings importSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(this.importParams.index);
                if (importSettings.IsEmpty())
                {
                    this.GoNext_UserMapping();
                }
                else
                {
                    HistoryManager.Redirect(
                        ImportUserMapping.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                }
            }
        }

        /// <summary>
        /// Enters the type-specific branch of the wizard. A User import type, or any other unlisted
        /// type, matches no branch and makes no redirect.
        /// </summary>
        private void GoNext_UserMapping()
        {
            if (this.importParams.importType == eXPorter2Common.EImportType.Dictionaries)
            {
                HistoryManager.Redirect(
                    ImportDictStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            } else 
            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                // Passes only the index, so the import type is not carried in this address.
                HistoryManager.Redirect(ImportEPStep2.GetRedirectAddress(this.importParams.index));
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                HistoryManager.Redirect(
                    ImportLPStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.Dashboard)
            {
                HistoryManager.Redirect(ImportDashStep2.GetRedirectAddress(this.importParams.index));
            }
        }

        /// <summary>
        /// The mapping page always follows user step 2, so back goes there unconditionally.
        /// </summary>
        private void GoBack_UserMapping()
        {
            HistoryManager.Redirect(
                ImportUserStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// The export-profile result page always goes back through GoBackToEP, using the EP
        /// settings found at the nesting level for the import type.
        /// </summary>
        private void GoBack_EPResult()
        {
            EPImportSettings epImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.ExportProfiles:
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
                    break;

                case eXPorter2Common.EImportType.LaunchProfiles:
                    epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
                    break;

                default:
                    epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
                    break;
            }

            this.GoBackToEP(epImportSettings);
        }

        /// <summary>
        /// Same rule as GoBack_DashStep2. Empty user settings mean the mapping page was skipped, so
        /// back goes to the import's start page.
        /// </summary>
        private void GoBack_EPStep2()
        {
            UserImportSettings usersImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(this.importParams.index);
            if (usersImportSettings.IsEmpty())
            {
                this.GoBack_UserStep2();
            }
            else
            {
                HistoryManager.Redirect(
                    ImportUserMapping.GetRedirectAddressWhenGettingBack(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// Passes ExportProfiles as a literal and uses the two-argument overload, so the dictionary
        /// chain starts without the run-variables flag.
        /// </summary>
        private void GoNext_EPStep2()
        {
            HistoryManager.Redirect(ImportDictStep2.GetRedirectAddress(this.importParams.index, eXPorter2Common.EImportType.ExportProfiles));
        }

        /// <summary>
        /// EPStep3 follows DictStep5 on this path, so back returns there through the two-argument
        /// overload.
        /// </summary>
        private void GoBack_EPStep3()
        {
            HistoryManager.Redirect(
                ImportDictStep5.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// Sub-reports are offered before variables. With neither selected, the import starts.
        /// </summary>
        private void GoNext_EPStep3()
        {
            EPImportSettings epImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.ExportProfiles:
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
                    break;

                case eXPorter2Common.EImportType.LaunchProfiles:
                    epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
                    break;

                default:
                    epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
                    break;
            }

            // Selected sub-reports take precedence, and ImportSubReport's own next step then
            // decides whether the variable page follows.
            if (epImportSettings.viewImportsSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportSubReport.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                return;
            }

            if (epImportSettings.variableImportsSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportVariable.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                return;
            }
            
            HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// LaunchProfiles reads the LP settings directly. Any other type, Dashboard included, reads
        /// them from the dashboard settings.
        /// </summary>
        private void GoBack_LPResult()
        {
            LPImportSettings lpImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.LaunchProfiles:
                    lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index);
                    break;
                 default:
                    lpImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings;
                    break;
            }

            // If export profiles were selected inside the launch profiles, the EP branch was the
            // last one walked, so back re-enters it; otherwise it goes back to the last LP page.
            if (lpImportSettings.epImportSettings != null && 
                lpImportSettings.epImportSettings.GetSelectedItems(
                    EPImportItem.ESel.selected).Count > 0)
            {
                this.GoBackToEP(lpImportSettings.epImportSettings);
            }
            else
            {
                this.GoBackToLP(lpImportSettings);
            }
        }

        /// <summary>
        /// Handles only LaunchProfiles and Dashboard; any other import type leaves without a
        /// redirect. A dashboard import entered LPStep2 from DashStep2, while a launch-profile
        /// import entered it from user step 2 or the mapping page.
        /// </summary>
        private void GoBack_LPStep2()
        {
            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.LaunchProfiles:
                {
                    UserImportSettings usersImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(this.importParams.index);

                    if (usersImportSettings.IsEmpty())
                    {
                        this.GoBack_UserStep2();
                    }
                    else
                    {
                        HistoryManager.Redirect(
                            ImportUserMapping.GetRedirectAddressWhenGettingBack(this.importParams.index, this.importParams.importType));
                    }
                    break;
                }
                case eXPorter2Common.EImportType.Dashboard:
                {
                    HistoryManager.Redirect(ImportDashStep2.GetRedirectAddress(this.importParams.index));
                    break;
                }
            }
        }

        /// <summary>
        /// The launch-profile branch offers user processes first. Next, if export profiles were
        /// selected, come the dictionary steps, which lead on to EPStep3. With neither, the import
        /// runs.
        /// </summary>
        private void GoNext_LPStep2()
        {
            LPImportSettings lpImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.LaunchProfiles:
                    lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index);
                    break;
                default:
                    lpImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings;
                    break;
            }

            if (lpImportSettings.processImportSettings != null &&
                lpImportSettings.processImportSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportUserProcess.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                EPImportSettings epImportSettings = lpImportSettings.epImportSettings;
                if (epImportSettings != null &&
                    epImportSettings.GetSelectedItems(EPImportItem.ESel.selected).Count > 0)
                {
                    HistoryManager.Redirect(ImportDictStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                }
                else
                {
                    HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
                }
            }
        }

        /// <summary>
        /// ImportUserProcess is entered only from LPStep2, so back always goes there with the same
        /// import type.
        /// </summary>
        private void GoBack_UserProcess()
        {
            HistoryManager.Redirect(ImportLPStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// Uses the same export-profile test as the second half of GoNext_LPStep2, so both routes
        /// into the EP part agree on whether it is shown.
        /// </summary>
        private void GoNext_UserProcess()
        {
            LPImportSettings lpImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.LaunchProfiles:
                    lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index);
                    break;
                default:
                    lpImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings;
                    break;
            }

            if (lpImportSettings.epImportSettings != null && 
                lpImportSettings.epImportSettings.GetSelectedItems(
                    EPImportItem.ESel.selected).Count > 0)
            {
                HistoryManager.Redirect(
                    ImportDictStep2.GetRedirectAddress(this.importParams.index,this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(
                    Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// Same walk back as GoBack_LPResult: first the EP branch if export profiles were selected,
        /// otherwise the last launch-profile page.
        /// </summary>
        private void GoBack_UserProcessResult()
        {
            LPImportSettings lpImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.LaunchProfiles:
                    lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index);
                    break;
                default:
                    lpImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings;
                    break;
            }

            if (lpImportSettings.epImportSettings != null 
                && lpImportSettings.epImportSettings.GetSelectedItems(EPImportItem.ESel.selected).Count > 0)
            {
                this.GoBackToEP(lpImportSettings.epImportSettings);
            }
            else
            {
                this.GoBackToLP(lpImportSettings);
            }
        }

        /// <summary>
        /// ImportVariable is reached from ImportSubReport when sub-reports were selected, and from
        /// EPStep3 otherwise. Back applies the same test to the view settings.
        /// </summary>
        private void GoBack_Variable()
        {
            EPImportSettings epImportSettings;

            switch (this.importParams.importType)
            {
                case eXPorter2Common.EImportType.ExportProfiles:
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
                    break;

                case eXPorter2Common.EImportType.LaunchProfiles:
                    epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
                    break;

                default:
                    epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
                    break;
            }

            if (epImportSettings.viewImportsSettings != null &&
                epImportSettings.viewImportsSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportSubReport.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(ImportEPStep3.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// Selected dictionaries, in any selection mode, lead to the dictionary steps with
        /// forRunVarsDict set to true. With that flag, DictStep5 ends the wizard, and the
        /// dictionary result page returns to DictStep5.
        /// </summary>
        private void GoNext_Variable()
        {
            EPImportSettings epImportSettings;

            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
            }
            else
            {
                epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
            }

            if (epImportSettings.dictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.all).Count > 0)
            {
                HistoryManager.Redirect(
                    ImportDictStep2.GetRedirectAddress(this.importParams.index, this.importParams.importType, true));
            }
            else
            {
                HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }
        
        /// <summary>
        /// The variable result page returns through GoBackToEP, which lands on DictStep5,
        /// ImportVariable, ImportSubReport or EPStep3, depending on the selections.
        /// </summary>
        private void GoBack_VariableResult()
        {
            EPImportSettings epImportSettings;

            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
            }
            else
            {
                epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
            }

            this.GoBackToEP(epImportSettings);
        }

        /// <summary>
        /// After sub-reports, the variable page follows only if any variables were selected;
        /// otherwise the import runs.
        /// </summary>
        private void GoNext_SubReport()
        {
            EPImportSettings epImportSettings;

            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
            }
            else
            {
                epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
            }

            if (epImportSettings.variableImportsSettings.GetSelectedItems().Count > 0)
            {
                HistoryManager.Redirect(ImportVariable.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
            else
            {
                HistoryManager.Redirect(Importing.GetRedirectAddress(this.importParams.index, this.importParams.importType));
            }
        }

        /// <summary>
        /// ImportSubReport is entered only from EPStep3.
        /// </summary>
        private void GoBack_SubReport()
        {
            HistoryManager.Redirect(ImportEPStep3.GetRedirectAddress(this.importParams.index, this.importParams.importType));
        }

        /// <summary>
        /// Like the other export-profile result pages, it resolves the EP settings for the import
        /// type and goes back through GoBackToEP.
        /// </summary>
        private void GoBack_SubReportResult()
        {
            EPImportSettings epImportSettings;

            if (this.importParams.importType == eXPorter2Common.EImportType.ExportProfiles)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.importParams.index);
            }
            else if (this.importParams.importType == eXPorter2Common.EImportType.LaunchProfiles)
            {
                epImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.importParams.index).epImportSettings;
            }
            else
            {
                epImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.importParams.index).lpImportSettings.epImportSettings;
            }

            this.GoBackToEP(epImportSettings);
        }
        
        #endregion
    }
}
