/*
 * Lists LP types, taking the page and menu titles from LPTypesCtrl and building its own address
 * with an index. SaveLPParams reads an optional lpProperties flag and index, and writes the flag
 * back into printed query strings. LPTypesParams, built on SaveLPParams, makes index mandatory.
 */
using System;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class LPTypes : eXPorter2Page<LPTypesParams>
    {
        protected LPTypesCtrl LPTypes1;

		protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(LPTypes1.GetPageTitle());
        }
        public static string GetRedirectAddress(LPDesignerParams pars, int index)
        {
            return "~/lpDesigner/LPTypes.aspx" + pars.Print(string.Format("index={0}", index));
        }
        public override string GetMenuTitle()
        {
            return LPTypes1.GetMenuTitle();
        }
    }
    public class SaveLPParams : LPDesignerParams
    {
        public bool lpProperties = false;
        public int? index = null;
        public override bool Gather()
        {
            string lpPropertiesValue = WebUtils.Request("lpProperties");
            // lpProperties becomes true only for the text "true" in any letter case; any other
            // value leaves it false.
            if (
                lpPropertiesValue != null
                && lpPropertiesValue.Trim() != string.Empty
                && lpPropertiesValue.ToLower() == "true"
            )
            {
                lpProperties = true;
            }
            string indexValue = WebUtils.Request("index");
            int indexNumber;
            if (
                indexValue != null
                && indexValue.Trim() != string.Empty
                && int.TryParse(indexValue, out indexNumber)
            )
            {
                index = indexNumber;
            }
            return base.Gather();
        }
        /// <summary>
        /// Appends lpProperties to the base query string. An empty base gives
        /// "?lpProperties=false", and a base of "?a=1" gives "?a=1&amp;lpProperties=false".
        /// </summary>
        public override string Print()
        {
            string x = base.Print();
            if (x == null || x.Length == 0)
            {
                x = "?";
            }
            else
            {
                x += "&";
            }
            return string.Format("{0}lpProperties={1}", x, lpProperties ? "true" : "false");
        }
    }
	public class LPTypesParams : SaveLPParams
	{
        /// <summary>
        /// This field hides the nullable index of SaveLPParams. This Gather fills it, and
        /// base.Gather then fills the inherited one from the same request value.
        /// </summary>
        public int index;
		/// <summary>
		/// Returns false when index is missing, blank or not an integer, so the base parameters are
		/// gathered only when a valid index is present.
		/// </summary>
		public override bool Gather()
        {
            string indexValue = WebUtils.Request("index");
            if (indexValue != null && indexValue.Trim() != string.Empty)
            {
                int indexNum;
                if (int.TryParse(indexValue, out indexNum))
                {
                    index = indexNum;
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
	}
}
