/*
 * Edits the parameter values of one custom-process step and turns them into a line of the step
 * list or into temporary session state. When the state is read, a per-session dictionary keyed by
 * Index is checked first. Next comes the existing custom line at StepIndex, whose values are
 * merged by name into the current process parameters. Failing both, fresh parameters for IDProcess
 * are used. MyDataBind shows that state in a repeater. SaveParamState, GetLine and ApplyUpdate
 * each read the values back from the repeater items, so the repeater must already be bound and
 * posted back.
 */
using eXPorter2Logic.lp;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic.variables;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Controls;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_Custom : eControl, ILPStepControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These accessors cast the hosting page to ILPStepProc on every call, so the control only
        /// works on a page implementing that interface; any other page makes the cast throw.
        /// </summary>
        private string Path { get { return ((ILPStepProc)this.Page).Path; } }
        private int? Sequence { get { return ((ILPStepProc)this.Page).Sequence; } }

        private int? Index { get { return ((ILPStepProc)this.Page).Index; } }

        private int? StepIndex { get { return ((ILPStepProc)this.Page).StepIndex; } }

        private int IDProcess { get { return ((ILPStepProc)this.Page).IDProcess; } }

        public void MyDataBind()
        {
            try
            {
                ParamStateCustom paramState = LocalParamState;
                if (Sequence.HasValue)
                {
                    // Sequence is a position in the list, not a name: a Sequence of 2 writes Path
                    // into the third parameter, and a position beyond the list throws into the
                    // catch below.
                    paramState.paramList[Sequence.Value].data.value = Path;
                }
                RepeaterParams.DataSource = paramState.paramList;
                RepeaterParams.DataBind();
            }
            catch (Exception ex)
            {
                // Any failure here, including in the state lookup, is shown to the user as a
                // client alert keyed "errorCustom" instead of propagating.
                WebUtils.Alert(MyError.Print(ex), "errorCustom", this);
            }
        }

        // To get the Temp param values first try to get from the session data
        // without actually inserting into the database (which happens when the user clicks OK).
        private ParamStateCustom LocalParamState
        {
            get
            {
                // Order of precedence: unsaved values from the session win over the saved line,
                // which wins over plain process defaults.
                if (Index.HasValue)
                {
                    ParamStateCustom paramState = GetParamStateFromSession(Index.Value);
                    if (paramState != null) return paramState;
                }
                // The range check keeps GetLine from being asked for a position outside the step
                // list.
                if (StepIndex.HasValue && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
                {
                    // The "as" cast means a line of another kind is treated like a missing one and
                    // falls through to the defaults.
                    LPLineProcessCustom lineCustom = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessCustom;
                    if (lineCustom != null)
                    {
                        // Start from the current process parameters and take over the saved values by name
                        ParamStateCustom freshState = new ParamStateCustom(LPLineProcessParam.CreateList(CManagerProcesses.GetLPProcessParams(lineCustom.IDProcess)));
                        // Names are compared case-insensitively, and the first match wins. For
                        // example, a saved "Target" value fills a current "target" parameter, a
                        // saved parameter the process no longer has is dropped, and a new
                        // parameter keeps its default.
                        foreach (LPLineProcessParam param in freshState.paramList)
                        {
                            foreach (LPLineProcessParam savedParam in lineCustom.paramState.paramList)
                            {
                                if (savedParam.data.name.ToLower() == param.data.name.ToLower())
                                {
                                    param.data.value = savedParam.data.value;
                                    break;
                                }
                            }
                        }
                        return freshState;
                    }
                }
                // Defaults come from the page's IDProcess when neither a session entry nor a
                // matching custom line exists.
                return new ParamStateCustom(LPLineProcessParam.CreateList(CManagerProcesses.GetLPProcessParams(IDProcess)));
            }
        }

        // Keep temp param values in session data indexed by "index" value,
        // which is a key for querying the session data.
        private static ParamStateCustom GetParamStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            // All temporary states of the session sit in one dictionary under a single session
            // key; a missing dictionary or a missing index both yield null.
            Dictionary<int, ParamStateCustom> dict = session[oldWSKeys.LPStepCustom_TempParamDict] as Dictionary<int, ParamStateCustom>;
            if (dict != null && dict.ContainsKey(index))
            {
                return dict[index];
            }
            return null;
        }
        private static void SetParamStateToSession(int index, ParamStateCustom paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateCustom> dict = session[oldWSKeys.LPStepCustom_TempParamDict] as Dictionary<int, ParamStateCustom>;
            // The dictionary is created lazily on the first save and stored in the session before
            // use.
            if (dict == null)
            {
                dict = new Dictionary<int, ParamStateCustom>();
                session[oldWSKeys.LPStepCustom_TempParamDict] = dict;
            }
            // The indexer replaces any earlier state stored under the same index.
            dict[index] = paramState;
        }

        public void ClearSessionParamState()
        {
            // Clears the whole dictionary, so every temporary state of the session is dropped, not
            // just one index.
            Session[oldWSKeys.LPStepCustom_TempParamDict] = null;
        }

        // Only saves temp param values into session data (as opposed to inserting in the database)
        // It returns the "index" that was used.
        public int SaveParamState()
        {
            ParamStateCustom paramState = GatherState();
            // The key is a random int; the caller must carry the returned value back as Index for
            // LocalParamState to find this state.
            int index = Utils.random.Next();
            SetParamStateToSession(index, paramState);
            return index;
        }
        private ParamStateCustom GatherState()
        {
            List<LPLineProcessParam> paramList = new List<LPLineProcessParam>();
            foreach (RepeaterItem item in RepeaterParams.Items)
            {
                // Each repeater item is expected to hold the parameter control as its second
                // child; items where that child is not an LPLineProcessParamCtrl are skipped.
                LPLineProcessParamCtrl param = item.Controls[1] as LPLineProcessParamCtrl;
                if (param != null)
                {
                    paramList.Add(param.GatherParam());
                }
            }
            return new ParamStateCustom(paramList);
        }

        public bool OnButtonOKClick()
        {
            // No validation is done here; the step always accepts OK.
            return true;
        }

        public LPLine GetLine()
        {
            ParamStateCustom paramState = GatherState();
            // The process id comes from the page cast to LPStepParams, not from the IDProcess
            // property used for defaults.
            int idProcess = ((LPStepParams)this.Page).Parameters.idProcess;
            int? idSystemProcess = null;
            var processes = CManagerProcesses.GetProcesses();
            // The typed table is filtered with an expression such as "IDProcess=7" (column name
            // taken from the table), and the result is cast to typed process rows.
            var processRows = (ds1.ProcessRow[])processes.Select(string.Format("{0}={1}", processes.IDProcessColumn.ColumnName, idProcess));
            // idSystemProcess stays null when no row matches or the row has no system process id.
            if (processRows.Length > 0 && !processRows[0].IsSystemProcIdNull())
                idSystemProcess = processRows[0].SystemProcId;
            return new LPLineProcessCustom(idProcess, idSystemProcess, paramState);
        }

        public void ApplyUpdate()
        {
            // Requires StepIndex to be set and to point at a custom line; otherwise .Value or the
            // cast throws.
            LPLineProcessCustom lineCustom = (LPLineProcessCustom)LPManager.LPLines.GetLine(StepIndex.Value);
            lineCustom.paramState = GatherState();
        }
    }
}
