/*
 * Holds three parameter classes in an inheritance chain. The base reads lp and copy. The
 * maintain-schedules class first reads selLPName, c1, d1, c2 and d2, then calls the base. The
 * select-LP class adds nothing of its own.
 */
namespace eXPorter2WebApplication
{
    public class LPSchedulerUserProcessParams : IGather
    {
        public string lp;
        public bool? copy = null;

        public virtual bool Gather()
        {
            string newLp = WebUtils.Request("lp");
            if (!string.IsNullOrWhiteSpace(newLp))
            {
                this.lp = newLp;
            }
            else
            {
                // A missing lp stops Gather before copy is read and before DesignerParamsManager
                // is updated.
                return false;
            }
            string newCopy = WebUtils.Request("copy");
            if (!string.IsNullOrWhiteSpace(newCopy))
            {
                this.copy = newCopy == "1";
            }

            // lp is copied to DesignerParamsManager.lpName only after it has been found, just
            // before Gather returns true.
            eXPorter2Logic.DesignerParamsManager.lpName = this.lp;
            return true;
        }
    }

    public class MaintainSchedulesUserProcessParams : LPSchedulerUserProcessParams
    {
        public string selLPName;
        public bool c1;
        public string d1;
        public bool c2;
        public string d2;

        /// <summary>
        /// The optional values are set before base.Gather runs, so they stay filled even when a
        /// missing lp makes the result false. When absent, c1 and c2 stay false, unlike copy, which
        /// stays null.
        /// </summary>
        public override bool Gather()
        {
            string newSelLpName = WebUtils.Request("selLPName");
            if (!string.IsNullOrWhiteSpace(newSelLpName))
            {
                selLPName = newSelLpName;
            }
            string newC1 = WebUtils.Request("c1");
            if (!string.IsNullOrWhiteSpace(newC1))
            {
                this.c1 = newC1 == "1";
            }
            string newD1 = WebUtils.Request("d1");
            if (!string.IsNullOrWhiteSpace(newD1))
            {
                this.d1 = newD1;
            }
            string newC2 = WebUtils.Request("c2");
            if (!string.IsNullOrWhiteSpace(newC2))
            {
                this.c2 = newC2 == "1";
            }
            string newD2 = WebUtils.Request("d2");
            if (!string.IsNullOrWhiteSpace(newD2))
            {
                this.d2 = newD2;
            }
            return base.Gather();
        }
    }

    public class SchedulesSelectLPUserProcessParams : MaintainSchedulesUserProcessParams
    {
    }
}
