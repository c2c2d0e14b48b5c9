/*
 * Reads request values into the fields of a CSV step parameter object, then defers to the base
 * class's Gather. A missing or blank "back" fails at once; "path", "index" and "tag" are optional
 * and keep their defaults when absent, blank or, for the two integers, not parseable.
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class LPStepParamsCsvParams : LPDesignerParams
    {
        public string back;
        public string path;
        public int? index = null;
        public int? tag = null;

        public override bool Gather()
        {
            string tmp;

            // back
            tmp = WebUtils.Request("back");
            if (tmp != null && tmp.Trim() != string.Empty)
                this.back = tmp;
            else
                return false;

            // path
            tmp = WebUtils.Request("path");
            if (tmp != null && tmp.Trim() != string.Empty)
                this.path = tmp;

            // index
            tmp = WebUtils.Request("index");
            int tmpIdx;
            // TryParse rejects values such as "1.5" or "abc"; index then stays null rather than
            // failing the whole gather.
            if (tmp != null && tmp.Trim() != string.Empty && int.TryParse(tmp, out tmpIdx))
                this.index = tmpIdx;

            // tag
            tmp = WebUtils.Request("tag");
            int tmpTag;
            if (tmp != null && tmp.Trim() != string.Empty && int.TryParse(tmp, out tmpTag))
                this.tag = tmpTag;

            // Reached only when "back" was present, so the result depends on the base class's own
            // checks.
            return base.Gather();
        }
    }
}
