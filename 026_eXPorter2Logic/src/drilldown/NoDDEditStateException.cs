using System;

namespace eXPorter2Logic.drilldown
{
    /// <summary>
    /// Thrown when a drilldown edit or customisation state index is not (or no longer) held in the session.
    /// </summary>
    public class NoDDEditStateException : Exception
    {
        public NoDDEditStateException(string message)
            : base(message)
        {
        }
    }
}
