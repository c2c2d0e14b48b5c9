/*
 * Data holders describing a KPI export. The base type names the ep and dict and holds a report id,
 * and the init variant adds the KPI id, aggregation period and two column ids. KpiInitResult
 * carries either a list of aggregation ranges or an error message, and AggrFreqRange holds one
 * start/end pair. Every property is set only in a constructor, except kpiInitResult.
 */
using eXPorter2Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Utils.exportWriter
{
    public class KpiExportEPInfo
    {
        public string epName {  get; private set; }
        public string dictName {  get; private set; }
        public int idReport {  get; private set; }
        public KpiExportEPInfo(string epName, string dictName, int idReport)
        {
            this.epName = epName;
            this.dictName = dictName;
            this.idReport = idReport;
        }
    }

    public class KpiInitExportEPInfo : KpiExportEPInfo
    {
        public int kpiId {  get; private set; }
        public EProperTimePeriod aggrFreq {  get; private set; }
        public int epColumnId {  get; private set; }
        public int epDateColumnId {  get; private set; }
        /// <summary>
        /// A public writable field, unlike the other members, and null until assigned.
        /// </summary>
        public KpiInitResult kpiInitResult;
        public KpiInitExportEPInfo(string epName, string dictName, int idReport, int kpiId, EProperTimePeriod aggrFreq, int epColumnId, int epDateColumnId) : base(epName, dictName, idReport)
        {
            this.kpiId = kpiId;
            this.aggrFreq = aggrFreq;
            this.epColumnId = epColumnId;
            this.epDateColumnId = epDateColumnId;
        }
    }

    public class KpiInitResult
    {
        public List<AggrFreqRange> aggrFreqRanges {  get; private set; }
        public string errorMessage {  get; private set; }
        public KpiInitResult(string errorMessage)
        {
            this.aggrFreqRanges = null;
            this.errorMessage = errorMessage;
        }
        public KpiInitResult(List<AggrFreqRange> aggrFreqRanges)
        {
            this.aggrFreqRanges = aggrFreqRanges;
            this.errorMessage = null;
        }
        public bool isSuccess
        {
            get
            {
                // False for a null or empty list. A result built from an empty list therefore
                // counts as failed, even though its errorMessage is null.
                return !(aggrFreqRanges == null || aggrFreqRanges.Count <= 0);
            }
        }
    }

    public class AggrFreqRange
    {
        public DateTime aggrFreqStart {  get; private set; }
        public DateTime aggrFreqEnd {  get; private set; }
        public AggrFreqRange(DateTime aggrFreqStart, DateTime aggrFreqEnd)
        {
            this.aggrFreqStart = aggrFreqStart;
            this.aggrFreqEnd = aggrFreqEnd;
        }
    }
}
