using System.Collections.Generic;

namespace eXPorter2Logic.sql {
    #region OLD and NEW

    public class PartialSqlCriteriaOld {
        public int idReportCriteria;
        public eXPorter2Common.EContinuation continuation;
        public short bracketLevel;

        public PartialSqlCriteriaOld(int idReportCriteria, bool and, short bracketLevel) {
            this.idReportCriteria = idReportCriteria;
            this.continuation = and
                ? eXPorter2Common.EContinuation.and
                : eXPorter2Common.EContinuation.or;
            this.bracketLevel = bracketLevel;
        }
    }

    public class PartialSqlCriteriaNew {
        public int idReportCriteria;
        public eXPorter2Common.EContinuation continuation;
        public short bracketLevel;
        public short andOrLevel;

        public PartialSqlCriteriaNew(PartialSqlCriteriaOld partialSqlCriteriaOld, short andOrLevel) {
            this.idReportCriteria = partialSqlCriteriaOld.idReportCriteria;
            this.continuation = partialSqlCriteriaOld.continuation;
            this.bracketLevel = partialSqlCriteriaOld.bracketLevel;

            this.andOrLevel = andOrLevel;
        }
    }

    public class ConvertCriteria {
        /*
        Explanation: 
            The OLD design solution allows the users to have the brackets ( and ) apply to each criteria
            The NEW design solution does not allow for that kind of "control", and mostly the NEW solution
            works at "level" basis. A "level" includes setting brackets APART from each one of the 
            criterias, because the idea is that several criteria must be subjected to the AND or OR colyignut
            in such a logic, every criteria would not be a "level", but the whole group of things between opening
            and closing bracket WOULD. Makes sense for the user? well.. possibly not, but i guess it is the only
            way! builduing this in a second iteration of the old solution, would be impossible at this stage
            given the already "hardcoded" options the OLD solution offers to the end user, and that are deeply
            nested into the logic of that solution.

            What this class does, is convert from the OLD design solution - to - the NEW one! that's all..
        */
        public static List<PartialSqlCriteriaNew> ConvertOldCriterias(List<PartialSqlCriteriaOld> oldCriterias) {
            ConvertCriteria cc = new ConvertCriteria();
            List<CItem> items = cc.Read(oldCriterias);
            return cc.Write(items);
        }

        private List<CItem> Read(List<PartialSqlCriteriaOld> sqlCriterias) {
            List<CItem> listCItems = new List<CItem>();
            int bracketLevel = 0;

            // Brackets that close are emitted before the operator and brackets that open after it,
            // so a criterion's operator sits outside any brackets it opens.
            for (int i = 0; i < sqlCriterias.Count; i++) {
                PartialSqlCriteriaOld sqlCriteria = sqlCriterias[i];
                int newBracketLevel = sqlCriteria.bracketLevel;

                // Example: going from level 2 to level 0 emits two right brackets, then the
                // operator.
                if (bracketLevel > newBracketLevel) {
                    for (int j = 0; j < bracketLevel - newBracketLevel; j++) {
                        listCItems.Add(new CItemBracketRight());
                    }
                    bracketLevel = newBracketLevel;
                }

                listCItems.Add(new CItemOperator());

                if (bracketLevel < newBracketLevel) {
                    for (int j = 0; j < newBracketLevel - bracketLevel; j++) {
                        listCItems.Add(new CItemBracketLeft());
                    }
                    bracketLevel = newBracketLevel;
                }

                listCItems.Add(new CItemCriteria(sqlCriteria));
            }

            // Close whatever is still open so the item list stays balanced.
            for (int k = 0; k < bracketLevel; k++) {
                listCItems.Add(new CItemBracketRight());
            }
            return listCItems;
        }

        /// <summary>
        /// Each criterion gets the bracket depth at which its preceding operator sits as its
        /// andOrLevel.
        /// </summary>
        private List<PartialSqlCriteriaNew> Write(List<CItem> items) {
            List<PartialSqlCriteriaNew> ret = new List<PartialSqlCriteriaNew>();
            short andOrLevel = 0;
            short? andLevel = null;

            foreach (CItem item in items) {
                if (item is CItemBracketLeft) {
                    andOrLevel += 1;
                } else if (item is CItemBracketRight) {
                    andOrLevel -= 1;
                } else if (item is CItemOperator) {
                    // The depth is captured here, before any left brackets that come after the
                    // operator. For example, levels 0 then 1 give andOrLevels 0 and 0, not 0 and
                    // 1.
                    andLevel = andOrLevel;
                } else if(item is CItemCriteria) {
                    PartialSqlCriteriaOld sqlCriteriaOld = (item as CItemCriteria).sqlCriteria;
                    // Read always emits an operator before each criterion, so andLevel is set
                    // whenever this cast runs.
                    PartialSqlCriteriaNew sqlCriteriaNew = new PartialSqlCriteriaNew(sqlCriteriaOld, (short)andLevel);
                    ret.Add(sqlCriteriaNew);

                    // Reset so that each operator is used by one criterion only.
                    andLevel = null;
                }
            }

            return ret;
        }
    }
    #endregion
    #region ITEM
    class CItem {
    }
    class CItemBracketLeft : CItem {
    }
    class CItemBracketRight : CItem {
    }
    class CItemOperator : CItem {
    }
    class CItemCriteria : CItem {
        public PartialSqlCriteriaOld sqlCriteria;
        public CItemCriteria(PartialSqlCriteriaOld sqlCriteria) {
            this.sqlCriteria = sqlCriteria;
        }
    }
    #endregion
}
