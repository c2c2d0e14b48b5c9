namespace eXPorter2Logic.lp
{
    /// <summary>
    /// The Command column of LPLineParamProcControl: which flow-control step a line is.
    /// </summary>
    public enum EProcessControlCommand
    {
        WaitFor = 0,
        GoTo = 1,
        End = 2
    }
}
