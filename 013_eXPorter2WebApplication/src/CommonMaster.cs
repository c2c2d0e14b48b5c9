/*
 * Base class for the application's master pages; it checks install state, login validity and role
 * before the page content runs. OnInit registers shared client scripts, then InstallationCheck
 * redirects .aspx requests away from normal pages during installation and away from installation
 * pages once installed. When that check lets the request through, OnInit kicks out users whose
 * login is no longer valid and records a page visit. ChangeRole picks a role the user actually
 * has, clears the state tied to the current master's role and redirects to that role's start page.
 * Subclasses supply the header through GetHeader, and OnPreRender fills it with the page's menu
 * title.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;

using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public abstract class CommonMaster : System.Web.UI.MasterPage
    {

        /// <summary>
        /// Each concrete master returns its header control, into which OnPreRender writes the menu
        /// title.
        /// </summary>
        protected abstract IHeader GetHeader();

        protected override void OnInit(EventArgs e)
        {
            // Both scripts are embedded resources located through the CommonMaster type's
            // assembly; they are registered before the install check can redirect.
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster), "eXPorter2WebApplication.common.js");
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster), "eXPorter2WebApplication.MultipleRequests.js");

            // When the check has redirected, the rest of initialization, base.OnInit included, is
            // skipped.
            if(!this.InstallationCheck()) return;

            //fix for bug "Kicked Out Message: Mistakenly pops up even when new session starts"
            if(Current.user != null && !Current.user.IsStillLoggedIn() && Request.AppRelativeCurrentExecutionFilePath.ToLower() != Login.GetRedirectAddress().ToLower())
            {
                // Reached only for a user whose login is no longer valid and who is not already on
                // the login page (compared case-insensitively). The stored user row picks the
                // target: a missing or inactive account goes to the deleted-user page, anything
                // else to the kick-out page.
                eXPorter2DataSets.ds1.UserRow userRow = CManagerUsers.GetUser(Current.user.UserName);
                if(userRow == null || !userRow.Active)
                {
                    HistoryManager.Redirect(Login.GetRedirectAddressUserDeleted());
                }
                else
                {
                    bool amI;
                    // When this client address is the one running an installation and the user is
                    // still not logged in, the session is abandoned before the kick-out redirect.
                    if(InstallManager.AmIInstallingFromThisIP(out amI))
                    {
                        if(!Current.user.IsStillLoggedIn())
                        {
                            Session.Abandon();
                        }
                    }
                    HistoryManager.Redirect(Login.GetRedirectAddressForKickOut());
                }
            }

            //update LastPageVisit
            if(!IsPostBack && Current.user != null)
            {
                // Raised only on the first GET of a page, not on postbacks, and only for a
                // signed-in user.
                PageVisitEvent.RaisePageVisitEvent(Current.user.UserName);
            }

            base.OnInit(e);
        }

        /// <summary>
        /// Returns false after it has issued a redirect and true when the request may go on. Only
        /// .aspx paths are checked. The path is lowercased first, so comparing fileName with
        /// lowercased literals ignores case.
        /// </summary>
        private bool InstallationCheck()
        {
            string path = Request.Path.ToLower();
            string fileName = Path.GetFileName(path);

            if(path.EndsWith(".aspx"))
            {
                // Install mode applies when the install state object is an install state or an
                // installation is already underway.
                if(InstallManager.InstallState is CInstallState_Install || InstallManager.InstallationInProgress)
                {
                    string checkPath = "NotInstalled.aspx".ToLower();
                    if(InstallManager.InstallationInProgress)
                    {
                        bool amI;
                        // This client address is the one installing. InstallStep* and
                        // InstallCancelled* pages are allowed; any other page is redirected to the
                        // first step, or to the update step when the install is silent.
                        if(InstallManager.AmIInstallingFromThisIP(out amI))
                        {
                            checkPath = "InstallStep";
                            if(fileName.StartsWith(checkPath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                //do nothing
                            }
                            else
                            {
                                checkPath = "InstallCancelled";
                                if(fileName.StartsWith(checkPath, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    //do nothing
                                }
                                else
                                {
                                    if(InstallManager.InstallState is CInstallState_InstallSilent)
                                    {
                                        HistoryManager.Redirect(InstallStepUpdate.GetRedirectAddress(), true);
                                    }
                                    else
                                    {
                                        HistoryManager.Redirect(InstallStep0.GetRedirectAddress(), true);
                                    }
                                    return false;
                                }
                            }

                            if(amI)
                            {
                                //keeping navigation local
                                HistoryManager.Redirect(InstallStep0.GetRedirectAddress(), true);
                            }
                        }
                        else
                        {
                            // Another address is installing, so every page except
                            // notinstalled.aspx redirects to the in-progress notice, which
                            // receives the requested path.
                            if(fileName != checkPath)
                            {
                                HistoryManager.Redirect(NotInstalled.GetRedirectAddressForInProgress(Request.Path));
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // No installation is running yet, so any page other than
                        // installcancelled.aspx tries to start one for this session ID and client
                        // address.
                        checkPath = "InstallCancelled.aspx".ToLower();
                        if(fileName != checkPath)
                        {
                            InstallManager.EStartInstallResult result = InstallManager.TryStartInstall(this.Session.SessionID, this.Request.UserHostAddress, false);
                            // A started installation goes straight to its first step, or to the
                            // update step for a silent install.
                            if(result == InstallManager.EStartInstallResult.OK)
                            {
                                if(InstallManager.InstallState is CInstallState_InstallSilent)
                                {
                                    HistoryManager.Redirect(InstallStepUpdate.GetRedirectAddress(), true);
                                }
                                else
                                {
                                    HistoryManager.Redirect(InstallStep0.GetRedirectAddress(), true);
                                }
                                return false;
                            }
                            else
                            {
                                checkPath = "NotInstalled.aspx".ToLower();
                                if(fileName != checkPath)
                                {
                                    // Busy and remote-forbidden results each get their own notice.
                                    // Any other result, or a request already on notinstalled.aspx,
                                    // falls through to return true.
                                    if(result == InstallManager.EStartInstallResult.SomeoneIsInstalling)
                                    {
                                        HistoryManager.Redirect(NotInstalled.GetRedirectAddressForInProgress());
                                        return false;
                                    }
                                    else if(result == InstallManager.EStartInstallResult.RemoteInstallForbidden)
                                    {
                                        HistoryManager.Redirect(NotInstalled.GetRedirectAddressForNotLocal());
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //vamos para a aplicacao
                    string checkPath = "NotInstalled.aspx".ToLower();
                    // The application is installed, so installation and notice pages are no longer
                    // reachable and redirect to the main panel. For example, "installstep3.aspx"
                    // matches the InstallStep prefix and is sent to MainPanel.
                    if(fileName == checkPath || fileName == "InstallCancelled.aspx".ToLower() || fileName.StartsWith("InstallStep", StringComparison.InvariantCultureIgnoreCase) || fileName.StartsWith("InstallCancelled", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if(fileName == checkPath)
                        {
                            // From the notice page, a "path" query value sends the user back where
                            // they were, but only after trimming and passing IsLocalUrl; anything
                            // else goes to the main panel.
                            string backToPath = Request["path"];
                            if(backToPath != null)
                            {
                                backToPath = backToPath.Trim();
                                if(backToPath.Length > 0 && IsLocalUrl(backToPath))
                                {
                                    HistoryManager.Redirect(backToPath);
                                    return false;
                                }
                            }
                        }
                        HistoryManager.Redirect(MainPanel.GetRedirectAddress());
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same acceptance rule as ChooseAnyFileCtrl.IsLocalUrl: relative or app-relative addresses
        /// only, no control characters and no leading whitespace. Prefixes "//" and "/\" are
        /// rejected, and "~/" is reduced to "/" before the check.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if(string.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach(char c in url)
            {
                if(char.IsControl(c))
                {
                    return false;
                }
            }
            if(url.StartsWith("~/"))
            {
                url = url.Substring(1);
            }
            if(url[0] == '/' || url[0] == '\\')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            Uri uri;
            return !char.IsWhiteSpace(url[0]) && Uri.TryCreate(url, UriKind.Relative, out uri);
        }

        /// <summary>
        /// Clears the current role's state first, then notifies and detaches the user and abandons
        /// the session. Last it redirects to the login page, using the session-expired variant when
        /// sessionExpired is true.
        /// </summary>
        public void Logout(bool sessionExpired)
        {
            CleanAfterCurrentRole();

            if(Current.user != null)
            {
                Current.user.OnLogout();
                Current.user = null;
            }
            Session.Abandon();

            if(sessionExpired)
            {
                Response.Redirect(Login.GetRedirectAddressForSessionExpired());
            }
            else
            {
                Response.Redirect(Login.GetRedirectAddress());
            }
        }

        /// <summary>
        /// Returns the role in effect after the call. A null request means the user's first role,
        /// and a user with no role at all is logged out as expired with null returned.
        /// </summary>
        public EUserRole? ChangeRole(EUserRole? userRole)
        {
            if(userRole == null)
            {
                userRole = GetFirstUserRole();
                if(userRole == null)
                {
                    //user doesn't have any role. he must logout.
                    Logout(true);
                    return null;
                }
            }
            // The current role comes from the concrete master page type, not from stored user
            // data.
            EUserRole? currUserRole = GetCurrentUserRole();

            // Falls back in order: the requested role, then the current master's role, then the
            // first role the user has. Example: on the designer master, a non-admin asking for
            // admin fails TryChangeRole and succeeds with designer. Since that equals the current
            // role, there is no redirect and designer is returned.
            EUserRole? selRole = TryChangeRole(userRole.Value);
            if(selRole == null)
            {
                //tried to change to a role the user doesn't have

                //try change to the current role
                if(currUserRole != null)
                {
                    selRole = TryChangeRole(currUserRole.Value);
                }
                if(selRole == null)
                {
                    //tried to change to a role the user doesn't have

                    //let's select a user role
                    selRole = GetFirstUserRole();
                }
            }

            if(selRole != null)
            {
                // Only an actual change clears state, stores the new last role and redirects; a
                // same-role request just returns.
                if(currUserRole == null || selRole.Value != currUserRole.Value)
                {
                    //role change required

                    CleanAfterCurrentRole();

                    CManagerUsers.ChangeUserLastRole(selRole.Value, Current.user.UserName);
                    switch(selRole.Value)
                    {
                        case EUserRole.admin:
                            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                            break;
                        case EUserRole.designer:
                            HistoryManager.Redirect(eXPorter2WebApplication.EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
                            break;
                        case EUserRole.useRole:
                            // Users in this role go to the LP list when IsBasic is set, otherwise
                            // to the EP list.
                            if(Current.user.IsBasic)
                            {
                                HistoryManager.Redirect(LPList.GetRedirectAddress(), true);
                            }
                            else
                            {
                                HistoryManager.Redirect(EPList.GetRedirectAddress(), true);
                            }
                            break;
                        case EUserRole.dashboardDesigner:
                            HistoryManager.Redirect(Dashboard.GetRedirectAddress(), true);
                            break;
                        case EUserRole.drilldownDesigner:
                            HistoryManager.Redirect(eXPorter2WebApplication.drilldown.OpenDrilldown.GetRedirectAddress(eXPorter2WebApplication.drilldown.OpenDrilldown.ETab.drilldownSets), true);
                            break;
                        case EUserRole.kpiDesigner:
                            HistoryManager.Redirect(eXPorter2WebApplication.scorecards.ScMain.GetRedirectAddress(), true);
                            break;
                    }

                    return selRole.Value;
                }
            }

            // Also returned when no role could be selected, leaving the page where it is.
            return currUserRole;
        }

        /// <summary>
        /// Returns the role when the user may take it, else null. Only admin, designer and useRole
        /// are checked against the current user; the dashboard, drilldown and KPI roles are
        /// returned without a check.
        /// </summary>
        private EUserRole? TryChangeRole(EUserRole userRole)
        {
            switch(userRole)
            {
                case EUserRole.admin:
                    if(Current.UserIsAdmin())
                    {
                        return userRole;
                    }
                    break;
                case EUserRole.designer:
                    if(Current.UserIsDesigner())
                    {
                        return userRole;
                    }
                    break;
                case EUserRole.useRole:
                    if(Current.UserIsUserProcess())
                    {
                        return userRole;
                    }
                    break;
                case EUserRole.dashboardDesigner:
                    return userRole;
                case EUserRole.drilldownDesigner:
                    return userRole;
                case EUserRole.kpiDesigner:
                    return userRole;
            }
            return null;
        }

        /// <summary>
        /// Picks by a fixed priority: admin, designer, non-designer as useRole, then dashboard,
        /// drilldown and KPI. Each of the last three accepts either its designer flag or its user
        /// flag. Returns null when there is no user or none of these flags is set.
        /// </summary>
        private EUserRole? GetFirstUserRole()
        {
            User user = Current.user;
            if(user != null)
            {
                if(user.IsAdmin)
                {
                    return EUserRole.admin;
                }
                else if(user.IsDesigner)
                {
                    return EUserRole.designer;
                }
                else if(user.IsNonDesigner)
                {
                    return EUserRole.useRole;
                }
                else if(user.IsDashboardDesigner || user.IsDashboardUser)
                {
                    return EUserRole.dashboardDesigner;
                }
                else if(user.IsDrilldownDesigner || user.IsDrilldownUser)
                {
                    return EUserRole.drilldownDesigner;
                }
                else if(user.IsKpiDesigner || user.IsKpiUser)
                {
                    return EUserRole.kpiDesigner;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the concrete master type to a role, with the LP designer master counting as
        /// designer; any other master gives null.
        /// </summary>
        private EUserRole? GetCurrentUserRole()
        {
            if(this is eXPorter2Admin)
            {
                return EUserRole.admin;
            }
            else if(this is eXPorter2Designer || this is eXPorter2LPDesigner)
            {
                return EUserRole.designer;
            }
            else if(this is eXPorter2UserProcess)
            {
                return EUserRole.useRole;
            }
            else if(this is eXPorter2Dashboard)
            {
                return EUserRole.dashboardDesigner;
            }
            else if(this is eXPorter2Drilldown)
            {
                return EUserRole.drilldownDesigner;
            }
            else if(this is eXPorter2Scorecard)
            {
                return EUserRole.kpiDesigner;
            }

            return null;
        }

        /// <summary>
        /// Clears the state owned by the current master's role so it is not carried into the next
        /// role. Designer, useRole and dashboard clear both the variables and the LP designer, and
        /// dashboard also clears running dashboards. Admin clears only the table selection, and
        /// drilldown and KPI clear only the variables.
        /// </summary>
        private void CleanAfterCurrentRole()
        {
            EUserRole? currRole = GetCurrentUserRole();

            if(currRole != null)
            {
                if(currRole.Value == EUserRole.admin)
                {
                    SelectTablesCtrl.CleanUp();
                }
                else if(currRole.Value == EUserRole.designer)
                {
                    //clear current EP
                    EPDesignerCtrl.ClearAll();

                    //vars...
                    CVariableManager.ClearAll();
                    LPDesignerCtrl.ClearAll();
                }
                else if(currRole.Value == EUserRole.useRole)
                {
                    //vars...
                    CVariableManager.ClearAll();
                    LPDesignerCtrl.ClearAll();
                }
                else if(currRole.Value == EUserRole.dashboardDesigner)
                {
                    //vars...
                    CVariableManager.ClearAll();
                    LPDesignerCtrl.ClearAll();

                    //clear running dashboards that was in progress
                    RunningDashCtrl.Clear();
                }
                else if(currRole.Value == EUserRole.drilldownDesigner)
                {
                    //vars...
                    CVariableManager.ClearAll();
                }
                else if(currRole.Value == EUserRole.kpiDesigner)
                {
                    //vars...
                    CVariableManager.ClearAll();
                }
            }
        }

        /// <summary>
        /// Only pages that implement IMenuController set the header title; other pages leave it
        /// unchanged.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            IMenuController menuController = this.Page as IMenuController;
            if(menuController != null)
            {
                this.GetHeader().MenuTitle = menuController.GetMenuTitle();
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// Declared with new, not override, so only calls made through a CommonMaster-typed
        /// reference get the suffix. Example: "~/x.js" resolves to the client path with
        /// ePage.jsCssAppendedVerPart appended, and ".JS" also matches because the check lowercases
        /// first.
        /// </summary>
        public new string ResolveClientUrl(string relativeUrl)
        {
            string fullUrl = base.ResolveClientUrl(relativeUrl);
            if(fullUrl.ToLower().EndsWith(".js") || fullUrl.ToLower().EndsWith(".css"))
            {
                fullUrl += ePage.jsCssAppendedVerPart;
            }
            return fullUrl;
        }
    }
}
