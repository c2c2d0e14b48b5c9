/*
 * Declares a public class ds that holds five private nested classes. Each of them has only an
 * empty parameterless constructor and no fields or methods.
 */
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2DataSets.ds1TableAdapters
{
    /// <summary>
    /// Because the nested classes are private, they can be used only from code inside ds.
    /// </summary>
    public class ds
    {
        #region ProcessParamDataTable
        class ProcessParamDataTable
        {
            public ProcessParamDataTable() {

            }
        }
        #endregion

        #region OwnershipDictDataTable 
        class OwnershipDictDataTable
        {
            public OwnershipDictDataTable() {

            }
        }
        #endregion

        #region OwnershipLPDataTable
        class OwnershipLPDataTable
        {
            public OwnershipLPDataTable() {
                
            }
        }
        #endregion

        #region ReportColumnDataTable
        class ReportColumnDataTable
        {
            public ReportColumnDataTable() {
                
            }
        }
        #endregion

        #region DictionaryDataTable
        class DictionaryDataTable
        {
            public DictionaryDataTable() {
                
            }
        }
        #endregion
    }

    
}
