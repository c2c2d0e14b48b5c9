/*
 * Exposes the nullable ARGB integer columns as Color values, with null standing for
 * Color.Transparent. It also decides access from ownership, the demo flag, AllowModify, and
 * membership through direct user links or user groups. CanBeEditedBy and CanBeDeletedBy build on
 * IsOwner and HasAccessRight.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Drawing;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models {
    [Table(Name="dbo.Scorecard")]
    public partial class Scorecard
    {
        #region Color properties

        public Color BgColor {
            get { return IntToColor(BgColorInt); }
            set { BgColorInt = ColorToInt(value); }
        }

        public Color BorderColor {
            get { return IntToColor(BorderColorInt); }
            set { BorderColorInt = ColorToInt(value); }
        }

        public Color LineColor {
            get {
                return IntToColor(LineColorInt);
            }
            set {
                LineColorInt = ColorToInt(value);
            }
        }

        public Color TargetLineColor {
            get {
                return IntToColor(TargetLineColorInt);
            }
            set {
                TargetLineColorInt = ColorToInt(value);
            }
        }

        public Color FillColor {
            get {
                return IntToColor(FillColorInt);
            }
            set {
                FillColorInt = ColorToInt(value);
            }
        }

        public Color PointColor {
            get {
                return IntToColor(PointColorInt);
            }
            set {
                PointColorInt = ColorToInt(value);
            }
        }

        /// <summary>
        /// A null column reads as Color.Transparent. A stored value of -65536 gives
        /// Color.FromArgb(-65536), which is opaque red.
        /// </summary>
        static Color IntToColor(int? colorInt) {
            if (colorInt != null)
                return Color.FromArgb(colorInt.Value);
            else
                return Color.Transparent;
        }

        /// <summary>
        /// Color equality also compares the name, so only the named Color.Transparent is stored as
        /// null. An unnamed color with the same ARGB value is stored as an integer and later reads
        /// back as that unnamed color.
        /// </summary>
        static int? ColorToInt(Color color) {
            if (color == Color.Transparent)
                return null;
            else
                return color.ToArgb();
        }

        #endregion

        private bool IsOwner(string username) {
            return Owner == username;
        }

        /// <summary>
        /// Grants access to the owner and to everyone on a demo scorecard. Otherwise it searches
        /// the direct user links and then the members of every linked user group, which enumerates
        /// those entity sets.
        /// </summary>
        private bool HasAccessRight(string username) {
            var hasOwnership = IsOwner(username);
            if (hasOwnership || IsDemo)
                return true;

            var users =
                from ud in UserScorecards
                where (ud.User.UserName == username)
                select ud.User;

            var pairs =
                from ugd in UsergroupScorecards
                from u in ugd.Usergroup.Users
                select new { ugd, u };

            var users2 =
                from c in pairs
                where (c.u.UserName == username)
                select c.u;

            // Union and Count greater than zero only test whether either query found a match.
            var result = users.Union(users2).Count() > 0;
            return result;
        }

        /// <summary>
        /// An owner is always allowed, and a non-owner needs both an access right and AllowModify.
        /// When wantsToSaveChanges is true, a demo scorecard returns false even for its owner, so
        /// demo scorecards can be opened but not saved.
        /// </summary>
        public bool CanBeEditedBy(string username, bool wantsToSaveChanges) {
            var hasOwnership = IsOwner(username);
            var hasAccessRight = HasAccessRight(username);
            var allowedToModify = AllowModify;
            var result = hasOwnership || (hasAccessRight && allowedToModify);

            if (wantsToSaveChanges) {
                return !IsDemo && result;
            }
            
            return result;
        }

        /// <summary>
        /// Only the owner may delete, and never when the scorecard is a demo.
        /// </summary>
        public bool CanBeDeletedBy(string username) {
            var hasOwnership = IsOwner(username);
            return !IsDemo && hasOwnership;
        }
    }
}
