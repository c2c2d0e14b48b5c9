/*
 * Four flags for null replacement, column trimming, case-insensitive criteria and criteria
 * trimming. They are set only by the constructor and exposed through get-only properties.
 */
using System;
using System.Runtime.Serialization;

namespace eXPorter2Common
{
    [Serializable]
    [DataContract]
    public class TrimCaseSettings
    {
        private bool _replaceNullColumns;
        private bool _trimColumns;
        private bool _criteriasCI;
        private bool _trimCriterias;

        public TrimCaseSettings(bool replaceNullColumns, bool trimColumns, bool criteriasCI, bool trimCriterias)
        {
            this._replaceNullColumns = replaceNullColumns;
            this._trimColumns = trimColumns;
            this._criteriasCI = criteriasCI;
            this._trimCriterias = trimCriterias;
        }

        /// <summary>
        /// Returns a new CTrimCase on each call, built from the two criteria flags only; the two
        /// column flags are not included.
        /// </summary>
        public CTrimCase GetCriteriaTrimCase()
        {
            return new CTrimCase(_criteriasCI, _trimCriterias);
        }

        /// <summary>
        /// Get-only, so the value fixed at construction cannot be changed through this type.
        /// </summary>
        [DataMember]
        public bool replaceNullColumns
        {
            get { return _replaceNullColumns; }
        }
        [DataMember]
        public bool trimColumns
        {
            get { return _trimColumns; }
        }

        [DataMember]
        public bool criteriasCI
        {
            get { return _criteriasCI; }
        }

        [DataMember]
        public bool trimCriterias
        {
            get { return _trimCriterias; }
        }
    }
}
