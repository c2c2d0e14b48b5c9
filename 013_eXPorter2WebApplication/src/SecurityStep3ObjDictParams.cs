/*
 * Reads the required dictName request value. Gather returns false when the value is null or empty,
 * and dictName stays unset. A value of only whitespace is accepted unchanged.
 */
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2Logic;
using Localizer = eXPorter2Utils.ResourceHelper;

namespace eXPorter2WebApplication
{
    public class SecurityStep3ObjDictParams : IGather
    {
        public string dictName { get; private set; }

        public bool Gather()
        {
            string tmp = WebUtils.Request("dictName");
            if (!string.IsNullOrEmpty(tmp))
            {
                this.dictName = tmp;
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
