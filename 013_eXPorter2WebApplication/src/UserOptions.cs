/*
 * Serializable bundle of a user's account settings and role flags, filled either from a user data
 * row or from explicit values. The row constructor copies the stored fields and turns null group,
 * email and SMS columns into null strings, while the password fields and changingPassword keep
 * their defaults there. isActive can only be set through a constructor.
 */
using System;
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2WebApplication
{
    [Serializable]
    public class UserOptions
    {
        public string orgUserName;
        public string newUserName;
        public string fullName;
        public bool isAdmin;
        public bool isDesigner;
        public bool isNonDesigner;
        public bool isDashDesigner;
        public bool isDashUser;
        public bool isDrillDesigner;
        public bool isDrillUser;
        public bool isKpiDesigner;
        public bool isKpiUser;
        public bool isProDesigner;
        public bool isProUser;
		public EUserType userType;
        public string usergroupName;
        public string email;
        public string smsAddress;
        public bool allowModifySQL;
        public string password;
        public string confirmPassword;
        public bool changingPassword;
        /// <summary>
        /// Set only by the constructors, since the setter is private.
        /// </summary>
        public bool isActive { get; private set; }

        /// <summary>
        /// New users made this way start active.
        /// </summary>
        public UserOptions()
        {
            this.isActive = true;
        }

        /// <summary>
        /// A null row leaves every field at its default, so isActive is false here, unlike with the
        /// parameterless constructor.
        /// </summary>
        public UserOptions(ds1.UserRow drUser)
        {
            if (drUser != null)
            {
                this.orgUserName = drUser.UserName;
                this.newUserName = drUser.UserName;
                this.fullName = drUser.FullName;
                this.isAdmin = drUser.IsAdmin;
                this.isDesigner = drUser.IsDesigner;
                this.isNonDesigner = drUser.IsNonDesigner;
                this.isDashDesigner = drUser.IsDashDesigner;
                this.isDashUser = drUser.IsDashUser;
                this.isDrillDesigner = drUser.IsDrillDesigner;
                this.isDrillUser = drUser.IsDrillUser;
                this.isKpiDesigner = drUser.IsKpiDesigner;
                this.isKpiUser = drUser.IsKpiUser;
                this.isProDesigner = drUser.IsProDesigner;
                this.isProUser = drUser.IsProUser;
                // The stored number is cast straight to EUserType; a number with no matching
                // member still gives that value.
                this.userType = (EUserType)drUser.UserType;
				// Nullable columns are tested with their IsXNull helpers first, because reading a
				// null column through the typed property throws.
				this.usergroupName = drUser.IsUsergroupNameNull() ? null : drUser.UsergroupName;
                this.email = drUser.IsEmailNull() ? null : drUser.Email;
                this.smsAddress = drUser.IsSMSAddressNull() ? null : drUser.SMSAddress;
                this.allowModifySQL = drUser.AllowModifySQL;
                this.isActive = drUser.Active;
            }
        }

        /// <summary>
        /// Takes every field, including the password pair and changingPassword that the row
        /// constructor never sets; all values are stored exactly as given.
        /// </summary>
        public UserOptions(string orgUserName, string newUserName, string fullName, bool isAdmin, bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser, EUserType userType, string usergroupName, string email, string smsAddress, bool allowModifySQL, string password, string confirmPassword, bool changingPassword,bool isActive)
        {
            this.orgUserName = orgUserName;
            this.newUserName = newUserName;
            this.fullName = fullName;
            this.isAdmin = isAdmin;
            this.isDesigner = isDesigner;
            this.isNonDesigner = isNonDesigner;
            this.isDashDesigner = isDashDesigner;
            this.isDashUser = isDashUser;
            this.isDrillDesigner = isDrillDesigner;
            this.isKpiDesigner = isKpiDesigner;
            this.isKpiUser = isKpiUser;
            this.isProDesigner = isProDesigner;
            this.isProUser = isProUser;
            this.isDrillUser = isDrillUser;
            this.userType = userType;
            this.usergroupName = usergroupName;
            this.email = email;
            this.smsAddress = smsAddress;
            this.allowModifySQL = allowModifySQL;
            this.password = password;
            this.confirmPassword = confirmPassword;
            this.changingPassword = changingPassword;
            this.isActive = isActive;
        }
    }
}
