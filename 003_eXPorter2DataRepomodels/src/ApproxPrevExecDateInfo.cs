using System;

namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Class for approximated prevexecdate meta data
    /// </summary>
    internal class ApproxPrevExecDateInfo
    {
        /// <summary>
        /// The approximated execution date
        /// </summary>
        public DateTime approxPrevExecDate { get; private set; }

        /// <summary>
        /// The maximum prevExecution date
        /// </summary>
        public DateTime maxPrevExecDate { get; private set; }

        /// <summary>
        /// The suggested minimum execution date        
        /// </summary>
        public DateTime suggMinPrevExecDate { get; private set; }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="approxPrevExecDate">approximated execution date</param>
        /// <param name="maxPrevExecDate">maximum prevExecution date</param>
        /// <param name="suggMinPrevExecDate">suggested minimum execution date</param>
        public ApproxPrevExecDateInfo(DateTime approxPrevExecDate, DateTime maxPrevExecDate, DateTime suggMinPrevExecDate)
        {
            // The three dates are stored as given. No order between them is checked here, so
            // callers must supply consistent values.
            this.approxPrevExecDate = approxPrevExecDate;
            // The setters are private, so the values cannot change after construction.
            this.maxPrevExecDate = maxPrevExecDate;
            this.suggMinPrevExecDate = suggMinPrevExecDate;
        }
    }
}
