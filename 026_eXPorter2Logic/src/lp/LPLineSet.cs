/*
 * Holds the ordered lines of an LP and keeps each line's LPLineIndex equal to its position in the
 * list. IsAltered tracks unsaved changes. The factories fetch line rows by schedule instance id or
 * by LP name. They turn each row into the line subclass that matches its LPLineType, then clear
 * IsAltered. A line cannot be removed while another line points at it as a success, failure,
 * no-data or goto target.
 */
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Common;
using System.Collections.Generic;

namespace eXPorter2Logic.lp
{
    public class LPLineSet
    {
        public bool IsAltered { get; set; }
        List<LPLine> lpLines = new List<LPLine>();

        #region Create / Save

        public LPLineSet()
        {
            // A new, hand-built set counts as altered. The private Create clears the flag once
            // loading is finished.
            IsAltered = true;
        }

        public static LPLineSet Create(int idScheduleInst)
        {
            ds1.LPLineDataTable dtLines = CManagerLP.GetLPLines(idScheduleInst);
            return LPLineSet.Create(dtLines, false);
        }

        public static LPLineSet Create(string lpName, bool forceAllowAccessToEPs)
        {
            ds1.LPLineDataTable dtLines = CManagerLP.GetLPLines(lpName);
            return LPLineSet.Create(dtLines, forceAllowAccessToEPs);
        }

        private static LPLineSet Create(ds1.LPLineDataTable dtLines, bool forceAllowAccessToEPs)
        {
            LPLineSet lps = new LPLineSet();
            LPLine lpLine;
            foreach (ds1.LPLineRow drLine in dtLines)
            {
                lpLine = null;
                // Rows whose type matches no branch leave lpLine null and are skipped without
                // error.
                if (drLine.LPLineType == (int)ELPLineType.landingPadEP)
                {
                    lpLine = LPLineEP.Load(drLine, forceAllowAccessToEPs);
                }
                else if (drLine.LPLineType == (int)ELPLineType.macro)
                    lpLine = LPLineMacro.Load(drLine);
                else if (drLine.LPLineType == (int)ELPLineType.process)
                {
                    lpLine = LPLineProcess.Load(drLine);
                }
                else if (drLine.LPLineType == (int)ELPLineType.flowControl)
                {
                    lpLine = LPLineProcControl.Load(drLine);
                }
                if (lpLine != null) lps.Add(lpLine);
            }
            // Add sets IsAltered for every loaded line, so the flag is reset here: a freshly
            // loaded set has no unsaved changes.
            lps.IsAltered = false;
            return lps;
        }

        public void Save(string lpName)
        {
            foreach (LPLine line in lpLines)
                line.Save(lpName);
        }

        /// <summary>
        /// EP lines take their own Update path, and every other line is saved as in Save.
        /// </summary>
        public void Update(string lpName)
        {
            foreach (LPLine line in lpLines)
            {
                LPLineEP lineEP = line as LPLineEP;
                if (lineEP != null)
                    lineEP.Update(lpName);
                else
                    line.Save(lpName);
            }
        }

        public void UpdatePaths(string newOwner)
        {
            for (int i = 0; i < this.Count; i++)
            {
                LPLine line = this.GetLine(i);
                LPLineProcess lineProcess = line as LPLineProcess;
                if (lineProcess != null) lineProcess.UpdatePaths(newOwner);
            }
        }

        #endregion Create / Save

        #region Access

        public int Count => lpLines.Count;

        public LPLine GetLine(int index)
        {
            return lpLines[index];
        }

        /// <summary>
        /// The index must already exist, or the List indexer throws. IsAltered is not changed here.
        /// </summary>
        public void SetLine(int index, LPLine line)
        {
            line.LPLineIndex = index;
            lpLines[index] = line;
        }

        /// <summary>
        /// Later lines are renumbered so that the index still equals the position. For example,
        /// removing index 1 from four lines moves the lines at 2 and 3 to indexes 1 and 2.
        /// </summary>
        void ActualRemoveAt(int index)
        {
            lpLines.RemoveAt(index);
            for (int i = index; i < lpLines.Count; i++)
            {
                LPLine line = lpLines[i];
                line.LPLineIndex = i;
            }
            IsAltered = true;
        }

        #region Remove

        /// <summary>
        /// Lines are compared by reference. A line that targets itself also counts as referenced,
        /// so it blocks its own removal.
        /// </summary>
        bool IsLineReferenced(LPLine line)
        {
            foreach (LPLine l in lpLines)
            {
                if (l.onSuccessGoTo == line || l.onFailureGoTo == line || l.onNoDataGoTo == line) return true;
                else
                {
                    LPLineProcControlGoTo goToLine = l as LPLineProcControlGoTo;
                    if (goToLine != null && goToLine.gotoLine == line) return true;
                }
            }
            return false;
        }

        public bool CanRemoveAt(int index)
        {
            return !IsLineReferenced(lpLines[index]);
        }

        public bool RemoveAt(int index)
        {
            if (!CanRemoveAt(index)) return false;
            ActualRemoveAt(index);
            return true;
        }

        #endregion Remove

        #region AddLine

        public void Add(LPLine line)
        {
            // The index is the count before adding, so the third line gets index 2.
            line.LPLineIndex = lpLines.Count;
            lpLines.Add(line);
            IsAltered = true;
        }

        #endregion AddLine

        #endregion Access
    }
}
