/*
 * Holds the list of process parameters for a custom step, built either from wrappers or from their
 * data objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateCustom
    {
        public List<LPLineProcessParam> paramList;

        public ParamStateCustom(List<LPLineProcessParam> paramList)
        {
            this.paramList = paramList;
        }

        /// <summary>
        /// The copy shares the original's list instance, so adding or removing parameters affects
        /// both.
        /// </summary>
        public ParamStateCustom(ParamStateCustom orgParamState)
        {
            this.paramList = orgParamState.paramList;
        }

        /// <summary>
        /// Wraps each data entry, in order, in a new LPLineProcessParam; the new list is presized
        /// to the source count.
        /// </summary>
        public ParamStateCustom(List<LPLineProcessParam_data> paramList_data)
        {
            paramList = new List<LPLineProcessParam>(paramList_data.Count);
            foreach (var data in paramList_data)
            {
                paramList.Add(new LPLineProcessParam(data));
            }
        }
    }
}
