/*
 * Contract for a report field: its descriptions, printing, SQL generation, and matching by both
 * descriptions.
 */
using eXPorter2Common;
using eXPorter2Worker;

namespace eXPorter2Logic.sql
{
    public interface IField
    {
        string columnDesc { get; set; }
        string reportItemDesc { get; }
        string Print();
        string ToSql(SqlSubstConf sqlSubstConf, CTrimCase trimCase);
        bool IsEqual(string reportItemDesc, string columnDesc);
    }
}
