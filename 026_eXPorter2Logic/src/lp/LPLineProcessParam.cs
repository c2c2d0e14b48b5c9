/*
 * Represents one process parameter definition (name, required flag, default value, external filter
 * and sequence) as a serializable wrapper around an LPLineProcessParam_data object. CreateList and
 * Create build these wrappers from typed dataset rows, mapping null columns to null strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataSets;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class LPLineProcessParam
    {
        /// <summary>
        /// The first constructor replaces this newly created object with the one passed in, so
        /// caller and wrapper share it; the second constructor fills in the new one.
        /// </summary>
        public eXPorter2Common.LPLineProcessParam_data data = new eXPorter2Common.LPLineProcessParam_data();

        public LPLineProcessParam(eXPorter2Common.LPLineProcessParam_data data)
        {
            this.data = data;
        }

        public LPLineProcessParam(string name, bool required, string defaultValue, string extFilter, int sequence)
        {
            data.name = name;
            data.required = required;
            data.defaultValue = defaultValue;
            data.extFilter = extFilter;
            data.sequence = sequence;
        }

        /// <summary>
        /// The list is presized to the row count and keeps the table's row order. An empty table
        /// gives an empty list.
        /// </summary>
        public static List<LPLineProcessParam> CreateList(ds1.ProcessParamDataTable dtProcessParams)
        {
            List<LPLineProcessParam> retVal = new List<LPLineProcessParam>(dtProcessParams.Count);

            foreach (ds1.ProcessParamRow prow in dtProcessParams)
            {
                retVal.Add(Create(prow));
            }

            return retVal;
        }

        /// <summary>
        /// DefaultValue and ExtFilter are checked with their Is...Null methods first, because a
        /// typed dataset throws when a DBNull column is read through its property.
        /// </summary>
        public static LPLineProcessParam Create(ds1.ProcessParamRow drProcessParam)
        {
            string defaultValue = null;
            string extFilter = null;

            if (!drProcessParam.IsDefaultValueNull())
            {
                defaultValue = drProcessParam.DefaultValue;
            }

            if (!drProcessParam.IsExtFilterNull())
            {
                extFilter = drProcessParam.ExtFilter;
            }

            return new LPLineProcessParam(
                            drProcessParam.Name,
                            drProcessParam.Required,
                            defaultValue,
                            extFilter,
                            (int)drProcessParam.Sequence);
        }
    }
}
