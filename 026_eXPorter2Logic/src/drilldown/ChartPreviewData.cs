/*
 * Carries everything a chart preview needs to render: the value string, the chart and axis titles,
 * per-column captions, colours and hidden-column indices, and the number formatting settings. All
 * properties have private setters and are assigned only in the constructor, so none is reassigned
 * after creation.
 */
using System;
using System.Collections.Generic;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataAccess;

namespace eXPorter2Logic.drilldown
{
    public class ChartPreviewData
    {
        public string valueStr { get; private set; }
        public string title { get; private set; }
        public string xTitle { get; private set; }
        public string yTitle { get; private set; }
        public List<String> valueColumnCaptions { get; private set; }
        public List<int> hiddenValueColumnIdxList { get; private set; }
        public List<String> valueColumnColors { get; private set; }
        public int decimalPlaces { get; private set; }
        public EThousandSep thousandSep { get; private set; }
        public bool defineValueColumnColors { get; private set; }

        public ChartPreviewData(string valueStr, string title, string xTitle, string yTitle,
                                List<String> valueColumnCaptions, List<int> hiddenValueColumnIdxList, 
                                List<String> valueColumnColors,
                                int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            this.valueStr = valueStr;
            this.title = title;
            this.xTitle = xTitle;
            this.yTitle = yTitle;
            // The three lists are stored by reference, not copied, so changes a caller makes to
            // them afterwards show through this object.
            this.valueColumnCaptions = valueColumnCaptions;
            this.hiddenValueColumnIdxList = hiddenValueColumnIdxList;
            this.valueColumnColors = valueColumnColors;
            this.decimalPlaces = decimalPlaces;
            this.thousandSep = thousandSep;
            this.defineValueColumnColors = defineValueColumnColors;
        }
    }
}
