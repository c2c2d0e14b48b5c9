/*
 * Builds a breadcrumb trail by following a chain of go-back entries in the data store, starting
 * from the request's goBackIdx, and binds it to a repeater. MyDataBind collects entries through
 * recursive GetName calls and reverses them so the farthest entry comes first. If the chain is
 * empty, it falls back to a default entry from ScMain. It then appends the current page's name
 * with null as the second argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Controls;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Logic.scorecards;
using eXPorter2WebApplication.scorecards;

namespace eXPorter2WebApplication.controls
{
    public class GoBackCtrl : eControl
    {
        protected Repeater repeater1;

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }



        public void MyDataBind(GoBackInfo goBackInfo)
        {
            List<BreadcrumbItem> items = new List<BreadcrumbItem>();
            int? goBackIdx = Utils.ParseInt(Request["goBackIdx"]);
            if (goBackIdx != null)
            {
                GetName(goBackIdx.Value, items);
            }

            // GetName adds entries from nearest to farthest. If idx 4 gives entry A, which points
            // to entry B, then [A,B] becomes [B,A], followed by the current page.
            items.Reverse();
            
            if (items.Count == 0)
            {
                // Retrieve default GoBackInfo
                GoBackInfo gbInfo = ScMain.GetGoBackInfo();
                items.Add(new BreadcrumbItem(gbInfo));
            }

            items.Add(new BreadcrumbItem(goBackInfo.name, null));


            repeater1.DataSource = items;
            repeater1.DataBind();
        }

        private void GetName(int goBackIdx, List<BreadcrumbItem> items)
        {
            GoBackInfo? goBackInfoTmp = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx);
            // Recursion stops at a missing entry, at canGoBack false, or when goBackIdxInUrl is
            // null.
            if (goBackInfoTmp != null && goBackInfoTmp.Value.canGoBack)
            {
                items.Add(new BreadcrumbItem(goBackInfoTmp.Value));
                               
                if (goBackInfoTmp.Value.goBackIdxInUrl != null) 
                    GetName(goBackInfoTmp.Value.goBackIdxInUrl.Value, items);
            }
        }
    }
}
