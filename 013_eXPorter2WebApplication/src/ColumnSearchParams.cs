/*
 * Adds storeIdx, the DataStore slot that links ColumnSearch to its ColumnList, to the designer
 * parameters; Gather reads it from the request and Print appends it.
 */
using System;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class ColumnSearchParams : EPDesignerParams
    {
        public int storeIdx;

        #region IPageParameters Members

        /// <summary>
        /// Returns false without calling base.Gather when storeIdx is missing, blank or not an
        /// integer: "12" gives 12, "abc" fails.
        /// </summary>
        public override bool Gather()
        {
            String sStoreIdx = WebUtils.Request("storeIdx");
            if (sStoreIdx != null && !string.IsNullOrEmpty(sStoreIdx.Trim()))
            {
                int iStoreIdx;
                if (int.TryParse(sStoreIdx, out iStoreIdx))
                {
                    this.storeIdx = iStoreIdx;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return base.Gather();
        }

        public override string Print()
        {
            return string.Format("{0}&storeIdx={1}", base.Print(), storeIdx);
        }
        #endregion
    }
}
