#pragma warning disable 1591

namespace eXPorter2WebApplication {
    
    
    public partial class DictionaryCriteria {
        
        /// <summary>
        /// DictionaryCriteria1 control.
        /// </summary>
        /// <remarks>
        /// Campo generato automaticamente.
        /// Per modificare, spostare la dichiarazione del campo dal file di progettazione al file code-behind.
        /// </remarks>
        protected global::eXPorter2WebApplication.DictionaryCriteriaCtrl DictionaryCriteria1;
    }
}
#pragma warning restore 1591
