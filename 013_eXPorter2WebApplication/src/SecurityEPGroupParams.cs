namespace eXPorter2WebApplication
{
    public class SecurityEPGroupParams : SecurityStep3EPGroupParams
    {
        public string dictName;

        /// <summary>
        /// A missing or whitespace-only dictName fails gathering before the base parameters are
        /// read.
        /// </summary>
        public override bool Gather()
        {
            string dictName = WebUtils.Request("dictName");
            if (dictName == null || dictName.Trim().Length == 0)
            {
                return false;
            }
            this.dictName = dictName;
            return base.Gather();
        }
    }
}
