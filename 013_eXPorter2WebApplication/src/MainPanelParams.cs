namespace eXPorter2WebApplication
{
    /// <summary>
    /// The main panel takes no query parameters, so gathering always succeeds.
    /// </summary>
    public class MainPanelParams : IGather
    {
        public bool Gather() { return true; }
    }
}
