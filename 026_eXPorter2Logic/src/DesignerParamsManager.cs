/*
 * Holds the report designer's current parameters as static properties that keep no state
 * themselves. Report type, name, dictionary, owner and modify right live in the per-session
 * container. The LP name and owner live in the Items of the context container. SetParams stores a
 * report's identity and then loads its owner and modify flag. SetLPNameAndRefreshLPDetails does
 * the same for an LP. allowModify is shared by both paths, so the most recent refresh decides it.
 */
using eXPorter2Logic.sql;
using System.Linq;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
    public class DesignerParamsManager
    {
        /// <summary>
        /// When nothing is stored this reads as Pivot. For Pivot, RefreshReportDetails makes the
        /// current user the owner.
        /// </summary>
        public static EReport reportType
        {
            get 
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                object val = container[CKeys.ReportType];
                return val != null ? (EReport)val : EReport.Pivot;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.ReportType] = value; }
        }

        public static string reportName
        {
            get
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                return container[CKeys.ReportName] as string;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.ReportName] = value; }
        }

        /// <summary>
        /// An unset value reads as false.
        /// </summary>
        public static bool canChangeDefaultDict
        {
            get
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                object val = container[CKeys.CanChangeDefaultDict];
                return val != null && (bool)val;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.CanChangeDefaultDict] = value; }
        }

        /// <summary>
        /// Reading this has a side effect: if canChangeDefaultDict is true, the stored name is
        /// written to the current user's DefaultDictionary. If the user then reports a different
        /// default, that value is returned instead. A null or empty stored name returns null.
        /// </summary>
        public static string dictName
        {
            get
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                string dictName = container[CKeys.DictName] as string;
                if (!string.IsNullOrEmpty(dictName))
                {
                    if (canChangeDefaultDict)
                    {
                        Current.user.DefaultDictionary = dictName;
                        if (dictName != Current.user.DefaultDictionary)
                        {
                            dictName = Current.user.DefaultDictionary;
                        }
                    }
                    return dictName;
                }
                return null;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.DictName] = value; }
        }

        public static string reportOwner
        {
            get
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                return container[CKeys.ReportOwner] as string;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.ReportOwner] = value; }
        }

        /// <summary>
        /// An unset value reads as false. Report and LP refreshes both write this value.
        /// </summary>
        public static bool allowModify
        {
            get
            {
                var container = eXPorter2Utils.Containers.SessionContainer;
                object val = container[CKeys.AllowModify];
                return val != null && (bool)val;
            }
            set { eXPorter2Utils.Containers.SessionContainer[CKeys.AllowModify] = value; }
        }

        /// <summary>
        /// Picks the lookup by type: Enhanced_Pivot uses GetEPDetails and Standard uses
        /// GetViewDetails. Any other type, including the Pivot default, sets the owner to the
        /// current user and leaves allowModify as it was.
        /// </summary>
        public static void RefreshReportDetails()
        {
            dsViewReport.ReportDetailsRow repDetails;
            if (reportType == EReport.Enhanced_Pivot)
                repDetails = CManagerReport.GetEPDetails(dictName, reportName);
            else if (reportType == EReport.Standard)
                repDetails = CManagerReport.GetViewDetails(dictName, reportName);
            else
            {
                reportOwner = Current.user.UserName;
                return;
            }
            // If no details are found or Owner is null, reportOwner and allowModify keep their
            // earlier values.
            if (repDetails != null && !repDetails.IsOwnerNull())
            {
                reportOwner = repDetails.Owner;
                allowModify = repDetails.AllowModify;
            }
        }

        /// <summary>
        /// Order matters: RefreshReportDetails reads reportType, reportName and dictName, so all
        /// three must be stored first. The refresh is skipped for a null or empty dictName, which
        /// leaves any earlier owner and modify flag in place.
        /// </summary>
        public static void SetParams(string reportName, EReport reportType, string dictName)
        {
            DesignerParamsManager.reportName = reportName;
            DesignerParamsManager.reportType = reportType;
            DesignerParamsManager.dictName = dictName;
            if (!string.IsNullOrEmpty(dictName))
                RefreshReportDetails();
        }

        #region LP
        /// <summary>
        /// Reads lpName, so lpName must be stored before this runs. Owner and modify flag change
        /// only when details with a non-null Owner are found.
        /// </summary>
        private static void RefreshLPDetails()
        {
            var repDetails = CManagerLP.GetLPDetails(lpName);
            if (repDetails != null && !repDetails.IsOwnerNull())
            {
                lpOwner = repDetails.Owner;
                allowModify = repDetails.AllowModify;
            }
        }

        /// <summary>
        /// A missing key reads as null. A non-string value stored under the key makes the cast
        /// throw.
        /// </summary>
        public static string lpName
        {
            get
            {
                var container = eXPorter2Utils.Containers.ContextContainer;
                if (container.Items.Contains(CKeys.LPName))
                    return (string)container.Items[CKeys.LPName];
                else
                    return null;
            }
            set 
            {
                var container = eXPorter2Utils.Containers.ContextContainer;
                container.Items[CKeys.LPName] = value; 
            }
        }

        /// <summary>
        /// Stores the name first because RefreshLPDetails looks up the LP by lpName.
        /// </summary>
        public static void SetLPNameAndRefreshLPDetails(string _lpName)
        {
            lpName = _lpName;
            RefreshLPDetails();
        }

        /// <summary>
        /// Stored alongside lpName in the context container's Items, not in the session.
        /// </summary>
        public static string lpOwner
        {
            get
            {
                var container = eXPorter2Utils.Containers.ContextContainer;
                if (container.Items.Contains(CKeys.LPOwner))
                    return (string)container.Items[CKeys.LPOwner];
                else
                    return null;
            }
            set
            {
                var container = eXPorter2Utils.Containers.ContextContainer;
                container.Items[CKeys.LPOwner] = value;
            }
        }

        #endregion
    }
}
