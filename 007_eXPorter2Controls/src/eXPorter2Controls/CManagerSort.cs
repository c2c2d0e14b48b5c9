/*
 * Keeps per-control sort state in the ASP.NET session: the last sort expression, the current
 * direction and an optional default direction. Each value is stored under a fixed key prefix
 * followed by the control's GetUniqueString. Sort drives the state: a new expression resets the
 * direction, and a repeated one flips it. Every method reads HttpContext.Current.Session, so it
 * needs a request with session state.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class CManagerSort
    {
        private readonly static SortDirection defaultSortDirection = SortDirection.Ascending;
        readonly static string sessionKey_sortExp = "eXPorter_eXPorter2Controls_CManagerSort_NameSortExpression";
        readonly static string sessionKey_defSortDir = "eXPorter_eXPorter2Controls_CManagerSort_NameDefSortDirection";
        readonly static string sessionKey_sortDir = "eXPorter_eXPorter2Controls_CManagerSort_NameSortDirection";

        public static SortDirection GetDefaultSortDirection(IControl control)
        {
            // The as-cast gives null when nothing is stored, so a default cleared with
            // SetDefaultSortDirection(null) falls back to Ascending.
            SortDirection? val = HttpContext.Current.Session[SessionDefSortDirection(control)] as SortDirection?;
            if(val.HasValue)
            {
                return val.Value;
            }
            return defaultSortDirection;
        }

        public static void SetDefaultSortDirection(SortDirection? sortDirection, IControl control)
        {
            HttpContext.Current.Session[SessionDefSortDirection(control)] = sortDirection;
        }


        public static SortDirection GetSortDirection(IControl control)
        {
            string key = SessionSortDirection(control);
            // The first read stores the control's default in the session, so later reads keep that
            // direction even if the default changes afterwards.
            if(HttpContext.Current.Session[key] == null)
            {
                HttpContext.Current.Session[key] = GetDefaultSortDirection(control);
            }
            return (SortDirection)HttpContext.Current.Session[key];
        }

        public static void SetSortDirection(SortDirection sortDirection, IControl control)
        {
            HttpContext.Current.Session[SessionSortDirection(control)] = sortDirection;
        }

        public static string GetLastSortExpression(IControl control)
        {
            string key = SessionSortExpression(control);
            // A missing expression is stored as the empty string, so a first Sort call with any
            // non-empty expression counts as a new column.
            if(HttpContext.Current.Session[key] == null)
            {
                HttpContext.Current.Session[key] = string.Empty;
            }
            return (string)HttpContext.Current.Session[key];
        }

        public static void SetLastSortExpression(string lastSortExpression, IControl control)
        {
            HttpContext.Current.Session[SessionSortExpression(control)] = lastSortExpression;
        }

        private static string SessionDefSortDirection(IControl control)
        {
            return sessionKey_defSortDir + control.GetUniqueString();
        }

        private static string SessionSortExpression(IControl control)
        {
            return sessionKey_sortExp + control.GetUniqueString();
        }

        private static string SessionSortDirection(IControl control)
        {
            return sessionKey_sortDir + control.GetUniqueString();
        }

        public static void Sort(String sortExpression, IControl control)
        {
            string lastSortExpression = GetLastSortExpression(control);
            // For a new column, the expression is remembered and the direction starts at the
            // class-wide Ascending value, not at the per-control default from
            // SetDefaultSortDirection.
            if(lastSortExpression != sortExpression)
            {
                SetLastSortExpression(sortExpression, control);
                SortDirection def = defaultSortDirection;
                SetSortDirection(def, control);
                return;
            }

            // The same column sorted again flips the direction. Example: calling Sort("Name")
            // three times in a fresh session gives Ascending, then Descending, then Ascending.
            SortDirection direction = GetSortDirection(control);
            if(direction == SortDirection.Ascending)
            {
                direction = SortDirection.Descending;
            }
            else
            {
                direction = SortDirection.Ascending;
            }
            SetSortDirection(direction, control);
        }
    }
}
