/*
 * Parses the FTP-file step request, in which back is required and path and a numeric index are
 * optional, and then gathers the designer parameters inherited from LPDesignerParams.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class LPStepParamsFtpFileParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;

        public override bool Gather()
        {
            string argBack = WebUtils.Request("back");
            if (argBack != null && argBack.Trim() != String.Empty)
            {
                back = argBack;
            }
            else
            {
                return false;
            }

            string argPath = WebUtils.Request("path");
            if (argPath != null && argPath.Trim() != String.Empty)
            {
                path = argPath;
            }

            string argIndex = WebUtils.Request("index");
            int intIdx;
            // A non-numeric index is ignored rather than failing, which leaves index null. Only a
            // missing back makes Gather return false before the base check runs.
            if (argIndex != null && argIndex.Trim() != String.Empty && int.TryParse(argIndex, out intIdx))
            {
                index = intIdx;
            }

            return base.Gather();
        }
    }
}
