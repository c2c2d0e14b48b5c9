namespace eXPorter2WebApplication
{
    public partial class LPList
    {
        /// <summary>
        /// LPList1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected LPListCtrl LPList1;
    }
}
