/*
 * Page where a dictionary's rights are assigned to users and user groups. The first load shows the
 * dictionary name and its owner. Save reads the selections from the two grid controls and resolves
 * them to users and groups through RepoSecurity. It then assigns and persists the rights, clears
 * the dictionary caches, and redirects to the result page, with the summary kept in DataStore.
 */
using System;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class SecurityStep3ObjDict : eXPorter2Page<SecurityStep3ObjDictParams> {

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                SetTitle("Dictionary Security");
                MyDataBind();

            } else {
                // On postback the error panel is hidden so that a message from an earlier failed
                // save does not linger.
                pnlError.Visible = false;
            }
        }

        public static string GetRedirectAddress(SecurityStep2DictParams pars) {
            return "~/admin/SecurityStep3ObjDict.aspx" + pars.Print();
        }

        public override string GetMenuTitle() { return "Dictionary Security"; }

        private void MyDataBind() {
            RepoSecurity repo = new RepoSecurity();

            Dictionary d = repo.GetDict(base.Parameters.dictName);
            lblJsDictName.Text = d.DictName;
            lblDictName.Text = d.DictName;
            // The owner is left blank when the dictionary has no ownership record.
            lblOwner.Text = d.OwnershipDict != null ? d.OwnershipDict.UserName : "";
        }

        protected void btnBack_Click(object sender, EventArgs e) {
            // Going back rebuilds the step 1 parameters for object security with no group
            // selected.
            SecurityStep1DictParams pars = new SecurityStep1DictParams() {
                groupName = null,
                securityType = eXPorter2WebApplication.controls.SecurityStep1Ctrl.ESecurityType.obj
            };

            HistoryManager.OnCancelButtonClick();
            Response.Redirect(SecurityStep2ObjDict.GetRedirectAddress(pars));
        }


        protected void btnSave_Click(object sender, EventArgs e) {
            try {
                string dictName = base.Parameters.dictName;

                bool? usCheckedAll; System.Collections.Generic.Dictionary<string, bool> usSelInfo;
                SecurityStep3ObjDictUsersGrid1.FetchData(out usCheckedAll, out usSelInfo);

                bool? usergroupSearchChecked; System.Collections.Generic.Dictionary<string, bool> usergroupSelInfo;
                SecurityStep3ObjDictUserGroupsGrid1.FetchData(out usergroupSearchChecked, out usergroupSelInfo);

                RepoSecurity repo = new RepoSecurity();
                // Each grid's checked-all flag and per-row selection info are turned into the
                // concrete user and group lists that AssignDictRights receives.
                System.Collections.Generic.List<User> users =
                    repo.SearchDictUsers(dictName, null, null, true, usCheckedAll, usSelInfo);

                System.Collections.Generic.List<Usergroup> usergroups =
                    repo.SearchDictUsergroups(dictName, null, true, usergroupSearchChecked, usergroupSelInfo);

                SecurityResultSummary res = repo.AssignDictRights(dictName, users, usergroups);
                repo.Save();

                // These dictionary caches are cleared after saving so that later reads pick up the
                // new rights; false is passed as the lock flag.
                CManagerDicts.ClearViewDictByUserBuffer(/*lock*/ false);
                CManagerDicts.ClearViewDictByUserNameOnlyBuffer(/*lock*/ false);
                CManagerDicts.ClearViewDictsViaGroupBuffer(/*lock*/ false);
                CManagerDicts.ClearViewDictBuffer(/*lock*/ false);
                CManagerDicts.ClearDictsBuffer(/*lock*/ false);
                CManagerDicts.ClearGroupDictsBuffer(/*lock*/ false);
                CManagerDicts.ClearViewDictByGroupBuffer(/*lock*/ false);

                // The summary is stored on the server, and only its index travels in the redirect
                // address.
                int resultIndex = DataStore<SecurityResultSummary>.SetToStore(res);
                Response.Redirect(SecurityStepResult.GetRedirectAddress(resultIndex));

            } catch (Exception ex) {
                // Both the message and the stack trace go into the page's error panel.
                ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void ShowError(string msg) {
            pnlError.Visible = true;
            lblError.Text = msg;

        }


    }


}
