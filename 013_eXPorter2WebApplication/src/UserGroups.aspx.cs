/*
 * Code-behind for a user groups page plus the parameter classes that read and write its query
 * string. UserDetailsParams.Gather requires mode to be 0 or 1, takes userName when it is not
 * blank, and takes index when it is numeric. Print writes mode and the encoded userName but never
 * index. Print(otherParams) appends extra pairs, which is how GetRedirectAddress adds index.
 * UserGroupsParams also requires index, so this page needs that appended value.
 */
using System;
using System.Web;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class UserGroups : eXPorter2Page<UserGroupsParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(UserGroups1.GetPageTitle());
        }

        #endregion Events

        #region Methods

        public static string GetRedirectAddress(UserDetailsParams pars, int index)
        {
            return "~/admin/UserGroups.aspx" + pars.Print(String.Format("index={0}", index));
        }

        #endregion Methods

        #region Titles

        public override String GetMenuTitle()
        {
            return UserGroups1.GetMenuTitle();
        }

        #endregion Titles
    }

    //////////////////////////////////////////////////////////////

    [Serializable]
    public class UserDetailsParams : IGather
    {
        #region Data

        public enum EMode
        {
            add = 0,
            edit = 1
        }

        /// <summary>
        /// The first three fields are filled by Gather and mirrored by Print; mode is the only one
        /// Gather insists on.
        /// </summary>
        public EMode mode;
        public int? index = null;
        public string userName;

        #endregion Data

        #region IGather

        public virtual Boolean Gather()
        {
            // Read the mode
            string strMode = WebUtils.Request("mode");
            Int32 iMode;
            if(strMode != null && strMode.Trim() != String.Empty)
            {
                // Only 0 and 1 are accepted: "1" gives edit, while "2", "-1" or "x" make Gather
                // return false before anything else is read.
                if(Int32.TryParse(strMode, out iMode) && iMode >= 0 && iMode <= 1)
                    mode = (EMode)iMode;
                else
                    return false;
            }else
                return false;

            // Read the user name
            string strUserName = WebUtils.Request("userName");
            // A blank or missing name leaves userName unchanged instead of clearing it.
            if(strUserName != null && strUserName.Trim().Length > 0)
                userName = strUserName;

            // Read index, if any
            string strIndex = WebUtils.Request("index");
            Int32 iIndex;
            // A non-numeric index is ignored without failing; the derived class decides whether
            // index is required.
            if (strIndex != null && strIndex.Trim() != String.Empty && Int32.TryParse(strIndex, out iIndex))
                index = iIndex;

            return true;
        }

        public virtual String Print()
        {
            // This always starts with "?", so in Print(otherParams) the empty-string branch
            // applies only to an override that returns an empty string.
            return String.Format("?mode={0}&userName={1}", (int)mode, Utils.UrlEncode(userName));
        }

        public String Print(String otherParams)
        {
            String pars = Print();

            // For example, edit mode, user "a b" and "index=3" give "?mode=1&userName=" plus the
            // encoded name plus "&index=3". A null or empty otherParams returns Print() unchanged.
            if (otherParams != null && otherParams.Length > 0)
            {
                if (pars.Length == 0)
                    pars = "?" + otherParams;
                else
                    pars = pars + "&" + otherParams;
            }

            return pars;
        }

        #endregion IGather
    }

    //////////////////////////////////////////////////////////////

    public class UserGroupsParams : UserDetailsParams
    {
        #region IGather

        public override Boolean Gather()
        {
            // The base rules run first; a valid mode with no usable index still fails.
            return base.Gather() && index != null;
        }

        #endregion IGather
    }
}
