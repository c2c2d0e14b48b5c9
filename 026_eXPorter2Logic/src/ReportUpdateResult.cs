/*
 * Collects the outcome of a report update check: either a list of update items (dependencies) or
 * one message, with an exception turned into its printed text. Messages and Print render that
 * outcome for display. Repair hands the work to the first repairable item that returns a result.
 * Items take priority over the message whenever any have been added.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    [Serializable()]
    public class ReportUpdateResult
    {
        List<IReportUpdateItem> updateItems = new List<IReportUpdateItem>();
        string message;

        public ReportUpdateResult()
        {
        }

        public ReportUpdateResult(string message)
        {
            this.message = message;
        }

        public ReportUpdateResult(Exception ex)
        {
            this.message = MyError.Print(ex);
        }

        public void AddDependency(dsDependency.DEP_ReportColumn_ReportRow drDepReport, EColumnType? columnType)
        {
            updateItems.Add(new ReportUpdateItem(drDepReport, columnType));
        }

        public void AddDependency(IReportUpdateItem iReportUpdateItem)
        {
            updateItems.Add(iReportUpdateItem);
        }

        /// <summary>
        /// When at least one item exists the stored message is ignored; with no items and a null
        /// message the list is empty.
        /// </summary>
        public List<string> Messages
        {
            get
            {
                List<string> list = new List<string>(updateItems.Count);
                if (updateItems.Count > 0)
                {
                    foreach (IReportUpdateItem iReportUpdateItem in updateItems)
                    {
                        list.Add(iReportUpdateItem.Print());
                    }
                }
                else if (message != null)
                {
                    list.Add(message);
                }
                return list;
            }
        }

        public string Print()
        {
            string sep = "; ";
            StringBuilder sb = new StringBuilder();
            foreach (string message in Messages)
            {
                sb.Append(message);
                sb.Append(sep);
            }
            // Strips the trailing separator; messages "a" and "b" become "a; b; " and then "a; b",
            // and no messages give an empty string.
            if (sb.Length >= sep.Length)
                sb.Remove(sb.Length - sep.Length, sep.Length);
            return sb.ToString();
        }

        /// <summary>
        /// Tries repairable items in the order they were added and returns the first non-null
        /// result; returns null when none produces one.
        /// </summary>
        public IRepairResult Repair(int idReport, string reportName, string dictName, bool isView)
        {
            foreach (IReportUpdateItem item in updateItems)
            {
                if (item.repairable)
                {
                    IRepairResult repairResult = item.Repair(idReport, reportName, dictName, isView);
                    if (repairResult != null)
                    {
                        return repairResult;
                    }
                }
            }
            return null;
        }

        public bool CanRepair()
        {
            // True when at least one added item reports itself repairable.
            return updateItems == null ? false : updateItems.Where(u => u.repairable).Count() > 0;
        }
    }
}
