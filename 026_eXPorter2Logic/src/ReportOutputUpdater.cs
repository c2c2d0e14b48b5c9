/*
 * Contracts for updating a report: an item reports whether it can be repaired, repairs one report
 * identified by id, name, dictionary and view flag, and prints itself; the repair hands back a
 * printable result.
 */
using eXPorter2DataRepo;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2DataSets;
using static eXPorter2DataSets.dsViewDict;
using eXPorter2Worker;

namespace eXPorter2Logic
{
    public interface IReportUpdateItem
    {
        bool repairable { get; }
        IRepairResult Repair(int idReport, string reportName, string dictName, bool isView);
        string Print();
    }

    public interface IRepairResult
    {
        string Print();
    }
}
