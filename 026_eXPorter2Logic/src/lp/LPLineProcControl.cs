/*
 * Process-control steps of an LP: wait a number of seconds, wait until a time of day, go to
 * another step, and end. Load reads the line row and its proc-control parameter row and picks the
 * subclass from the command; a WaitFor command becomes a seconds wait or a time-of-day wait
 * depending on whether the seconds column is set. Each Save first writes the line through
 * SaveLPLine and then inserts its own parameter row under the returned id. Update copies settings
 * from another instance of the same subclass, and PrintTitle gives a readable description. The
 * go-to step finds its target line lazily in LPManager.LPLines from the stored index.
 */
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using System.Collections.Generic;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Utils;


namespace eXPorter2Logic.lp
{
    public abstract class LPLineProcControl : LPLine
    {
        public LPLineProcControl() { }

        public LPLineProcControl(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex)
        { }

        /// <summary>
        /// Null OnSuccess, OnFailure and OnNoData columns become null jump indices. The parameter
        /// row is used without a null check, so it must exist for the line. An unknown command
        /// value returns null instead of throwing.
        /// </summary>
        public static LPLineProcControl Load(ds1.LPLineRow drLine)
        {
            ds1.LPLineParamProcControlRow lppc = CManagerLP.GetLPLineParamProcControl(drLine.IDLPLine);

            string lpLineName = drLine.Name;
            int? onSuccessIndex = drLine.IsOnSuccessNull() ? null : (int?)drLine.OnSuccess;
            int? onFailureIndex = drLine.IsOnFailureNull() ? null : (int?)drLine.OnFailure;
            int? onNoDataIndex = drLine.IsOnNoDataNull() ? null : (int?)drLine.OnNoData;

            // The stored command number is cast to the enum, and any value outside the listed
            // cases goes to default.
            switch ((EProcessControlCommand)lppc.Command)
            {
                case EProcessControlCommand.WaitFor:
                    // For example, WaitForSeconds 30 gives a WaitFor of 30 seconds. A null value
                    // gives a WaitUntil built from the hour, minute, second and day/night columns.
                    if (!lppc.IsWaitForSecondsNull())        //WaitFor
                    {
                        return new LPLineProcControlWaitFor(
                            drLine.IDLPLine,
                            lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex,
                            lppc.WaitForSeconds);
                    }
                    else                                            //WaitUntil
                    {
                        return new LPLineProcControlWaitUntil(
                            drLine.IDLPLine,
                            lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex,
                            lppc.WaitUntilHour,
                            lppc.WaitUntilMinute,
                            lppc.WaitUntilSecond,
                            lppc.WaitUntilDayNight);
                    }
                case EProcessControlCommand.GoTo:
                    return new LPLineProcControlGoTo(
                        drLine.IDLPLine,
                        lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex,
                        lppc.GotoStepIndex);
                case EProcessControlCommand.End:
                    return new LPLineProcControlEnd(
                        drLine.IDLPLine,
                        lpLineName, onSuccessIndex, onFailureIndex, onNoDataIndex);

                default:
                    return null;
            }

        }
        
        /// <summary>
        /// Copies the settings of line into this line. Each override casts line to its own type, so
        /// passing another subclass throws InvalidCastException.
        /// </summary>
        public abstract void Update(LPLineProcControl line);

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before walking
        /// the result.
        /// </summary>
        public override System.Collections.Generic.List<string> GetInputRelFilePaths()
        {
            return null;
        }

    }


    /// <summary>
    /// Waits for a fixed number of seconds, stored as WaitForSeconds.
    /// </summary>
    public class LPLineProcControlWaitFor : LPLineProcControl
    {
        public int seconds;

        /// <summary>
        /// Reads a text from the "LPLine" global resource group; the type and name properties below
        /// use it.
        /// </summary>
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Builds a line with only its setting, without the line id and jump indices that Load
        /// supplies.
        /// </summary>
        public LPLineProcControlWaitFor(int seconds)
        {
            this.seconds = seconds;
        }

        public LPLineProcControlWaitFor(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int seconds)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this.seconds = seconds;
        }


        /// <summary>
        /// The base line row is saved first, because its new id is the key of the parameter row
        /// inserted next.
        /// </summary>
        public override void Save(string lpName)
        {
            int idLPLine = base.SaveLPLine(lpName, ELPLineType.ProcControlWait);

            using (ds1TableAdapters.LPLineParamProcControlTableAdapter taParams =
                        AdapterManager.Create<ds1TableAdapters.LPLineParamProcControlTableAdapter>())
            {
                taParams.InsertQueryForWaitForSeconds(idLPLine, seconds);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("ProcessControlSecondsWait"); }
        }

        public override string LPLineNameOriginal
        {
            get { return GetResourceText("Wait"); }
        }

        public override void Update(LPLineProcControl line)
        {
            this.seconds = ((LPLineProcControlWaitFor)line).seconds;
        }

        /// <summary>
        /// For example, 30 seconds gives "Waiting for 30 seconds."
        /// </summary>
        public override string PrintTitle()
        {
            return string.Format("Waiting for {0} seconds.", seconds);
        }
    }

    /// <summary>
    /// Waits until a time of day, given as hour, minute, second and an am flag.
    /// </summary>
    public class LPLineProcControlWaitUntil : LPLineProcControl
    {
        public short hour;
        public short minute;
        public short second;
        public bool am;

        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public LPLineProcControlWaitUntil(
            short hour, short minute, short second, bool am)
        {
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.am = am;
        }

        public LPLineProcControlWaitUntil(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            short hour, short minute, short second, bool am)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.am = am;
        }


        public override void Save(string lpName)
        {
            int idLPLine = base.SaveLPLine(lpName, ELPLineType.ProcControlWait);

            using (ds1TableAdapters.LPLineParamProcControlTableAdapter taParams =
                        AdapterManager.Create<ds1TableAdapters.LPLineParamProcControlTableAdapter>())
            {
                // The am flag is stored in the same column that Load reads back as
                // WaitUntilDayNight.
                taParams.InsertQueryForWaitUntil(idLPLine, hour, minute, second, am);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("PcWaitUntilTime"); }
        }

        public override string LPLineNameOriginal
        {
            get { return GetResourceText("Wait"); }
        }

        public override void Update(LPLineProcControl line)
        {
            LPLineProcControlWaitUntil lineTyped = (LPLineProcControlWaitUntil)line;
            this.hour = lineTyped.hour;
            this.minute = lineTyped.minute;
            this.second = lineTyped.second;
            this.am = lineTyped.am;
        }

        public override string PrintTitle()
        {
            // The "0#" format pads each part to two digits. For example, 9, 5, 0 with am true
            // gives "Waiting until 09:05:00 AM."; with am false it ends in "PM".
            return string.Format("Waiting until {0:0#}:{1:0#}:{2:0#} {3}.", hour, minute, second, (am) ? "AM" : "PM");
        }
    }

    /// <summary>
    /// Jumps to another step of the LP. The target is kept as an index until first read, and as a
    /// line reference after that.
    /// </summary>
    public class LPLineProcControlGoTo : LPLineProcControl
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        /// <summary>
        /// Index read from GotoStepIndex. It is used only while no target line has been resolved or
        /// set.
        /// </summary>
        private int _stepIndex;
        private LPLine _gotoLine;

        public LPLineProcControlGoTo(int stepIndex)
        {
            this._stepIndex = stepIndex;
        }

        public LPLineProcControlGoTo(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex,
            int stepIndex)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
            this._stepIndex = stepIndex;
        }


        /// <summary>
        /// The first read while the backing field is null looks the line up in LPManager.LPLines by
        /// _stepIndex and caches it. Later reads return the cached line even if the steps are
        /// reordered. Setting null makes the next read look the line up by the index again.
        /// </summary>
        public LPLine gotoLine
        {
            get
            {
                if (_gotoLine == null)
                {
                    _gotoLine = LPManager.LPLines.GetLine(_stepIndex);
                }
                return _gotoLine;
            }
            set
            {
                _gotoLine = value;
            }
        }

        public override void Save(string lpName)
        {
            int idLPLine = base.SaveLPLine(lpName, ELPLineType.ProcControlWait);

            using (ds1TableAdapters.LPLineParamProcControlTableAdapter taParams =
                        AdapterManager.Create<ds1TableAdapters.LPLineParamProcControlTableAdapter>())
            {
                // Saves the current index of the resolved target line, not _stepIndex, so the
                // stored jump follows the target if it has moved.
                taParams.InsertQueryForGoTo(idLPLine, gotoLine.LPLineIndex);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("PcGoto"); }
        }

        public override string LPLineNameOriginal
        {
            get { return GetResourceText("Goto"); }
        }

        public override void Update(LPLineProcControl line)
        {
            // Copies the other line's target line reference; its stored index is not copied.
            this.gotoLine = ((LPLineProcControlGoTo)line).gotoLine;
        }

        public override void UpdateReferences()
        {
            // Reading the property resolves and caches the target line before the base class
            // updates its references.
            LPLine l = this.gotoLine;

            base.UpdateReferences();
        }

        public override string PrintTitle()
        {
            // The title shows one more than LPLineIndex. For example, index 0 prints "Going to
            // step 1."
            return string.Format("Going to step {0}.", gotoLine.LPLineIndex + 1);
        }
    }

    /// <summary>
    /// Ends the LP. It has no settings of its own, so Update has nothing to copy.
    /// </summary>
    public class LPLineProcControlEnd : LPLineProcControl
    {
        static string GetResourceText(string key)
        {
            return eXPorter2Utils.ResourceHelper.GetGlobalResourceString("LPLine", key);
        }

        public LPLineProcControlEnd()
        {

        }

        public LPLineProcControlEnd(
            int idLPLine, string lpLineName,
            int? onSuccessIndex, int? onFailureIndex, int? onNoDataIndex)
            : base(
            idLPLine, lpLineName,
            onSuccessIndex, onFailureIndex, onNoDataIndex)
        {
        }


        public override void Save(string lpName)
        {
            int idLPLine = base.SaveLPLine(lpName, ELPLineType.ProcControlWait);

            using (ds1TableAdapters.LPLineParamProcControlTableAdapter taParams =
                        AdapterManager.Create<ds1TableAdapters.LPLineParamProcControlTableAdapter>())
            {
                // Only the line id is inserted, because an end step has no parameters.
                taParams.InsertQueryForEnd(idLPLine);
            }
        }

        public override string LPLineType
        {
            get { return GetResourceText("PcEnd"); }
        }

        public override string LPLineNameOriginal
        {
            get { return GetResourceText("End"); }
        }

        public override void Update(LPLineProcControl line)
        {
        }

        public override string PrintTitle()
        {
            return "Ending.";
        }
    }
}
