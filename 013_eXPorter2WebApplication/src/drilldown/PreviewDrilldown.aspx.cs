/*
 * Turns a posted chart-preview form into a stored preview and sends the browser to the drill-down
 * display page. The title, axis titles, data, number format and per-column settings are read from
 * the request and packed into ChartPreviewData. That object is stored in the per-user provider,
 * and the index it returns goes into the redirect address together with the original index value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Flan;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using Flan.Controls;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
    public class PreviewDrilldown : DrilldownUserFrm
    {
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            string indexStr = Request["index"];
            string data = Request["value"];
            string title = Request["title"];
            string xTitle = Request["xTitle"];
            string yTitle = Request["yTitle"];
            // int.Parse throws when decPlaces or thousandSep is missing or not a number, so both
            // fields are required.
            int decPlaces = int.Parse(Request["decPlaces"]);
            EThousandSep thousandSep = (EThousandSep)int.Parse(Request["thousandSep"]);

            bool hasColors = false;
            List<string> colNames = new List<string>();
            List<int> invisibles = new List<int>();
            List<string> colors = null;

            int colCount = 0;
            // Columns are numbered from 0 and read until the first missing valColN. Example:
            // valCol0="A" with valColIsVis0="1", then valCol1="B" with no valColIsVis1, then no
            // valCol2, gives colNames [A, B] and invisibles [1].
            for (; ; )
            {
                string colColIndex = "valCol" + colCount;
                if (Request[colColIndex] == null)
                    break;
                colNames.Add(Request[colColIndex].Trim());

                string colIllField = "valColIsVis" + colCount;
                // Any value other than "1", including a missing field, marks the column as
                // invisible.
                if (Request[colIllField] != "1")
                    invisibles.Add(colCount);

                string colColorField = "valColColor" + colCount;
                string color = Request[colColorField];
                // colors stays null while no column has a color. Once created, it holds only the
                // non-empty colors in column order, and hasColors becomes true.
                if (!string.IsNullOrEmpty(color))
                {
                    if (colors == null)
                    {
                        colors = new List<string>();
                        hasColors = true;
                    }
                    colors.Add(color);
                }

                colCount++;
            }

            ChartPreviewData data2 = new ChartPreviewData(data, title, xTitle, yTitle,colNames, invisibles, colors,decPlaces, thousandSep, hasColors);
            int idx = ChartPreviewDataProvider.userInstance.Set(data2);

            // The original index text is passed on as received, together with the store index of
            // the new preview.
            string newUrl = DisplayDrilldown.GetRedirectAddress_Preview(indexStr, idx);
            Response.Redirect(newUrl);
        }

        #endregion

        #endregion
    }
}
