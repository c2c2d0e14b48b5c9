namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// Status of a schedule instance as the ScheduleInstances view gives it in LineStatus: 0 while
    /// the instance has no results yet.
    /// </summary>
    public enum eLPLineStatus
    {
        NotStarted = 0,
        InProcess = 1
    }
}
