/*
 * Answers a request with chart options as a JSON object. There are two modes. With "id", it charts
 * a saved drilldown at the level picked by the a1/n1, a2/n2… query pairs, and first saves any
 * forced chart type or data-label setting for the user. With "previewIdx", it charts stored
 * preview data against the edit or customization state selected by "index". Both modes read rows
 * (column 0 rank, column 1 category, columns 2+ values), turn them into series with CreateSeries
 * and wrap them with GetLayerObject. Thrown exceptions and SQL failures are written instead as an
 * {error:{message, stackTrace}} object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2Worker;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using ChartType = eXPorter2Logic.drilldown.ChartType;

namespace eXPorter2WebApplication.drilldown
{
    public class GetChartOptions : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The content type is set before the try block, so the error JSON written in the catch
            // also carries it.
            Response.ContentType = "application/jsonrequest";
            try
            {
                var forceChartTypeStr = Request["forceChartType"];
                EChartType? forceChartType = null;
                if (!string.IsNullOrEmpty(forceChartTypeStr))
                {
                    // Any integer passes the enum cast. A non-numeric value throws
                    // FormatException, which the catch below turns into error JSON.
                    forceChartType = (EChartType) int.Parse(forceChartTypeStr);
                }

                var forceShowDataLabelsStr = Request["forceShowDataLabels"];
                bool? forceShowDataLabels = null;
                if (!string.IsNullOrEmpty(forceShowDataLabelsStr))
                {
                    // Only "1" means true. Any other non-empty value, such as "0" or "true", gives
                    // false.
                    forceShowDataLabels = forceShowDataLabelsStr == "1";
                }

                // 是否正式畫圖
                var query1 = Request["id"];
                // "id" takes precedence over "previewIdx". If neither is present, nothing is
                // written and the response is empty.
                var isMakingChart = (!string.IsNullOrEmpty(query1));
                if (isMakingChart)
                {
                    var idDrilldown = int.Parse(query1);
                    MyDataBind(idDrilldown, forceChartType, forceShowDataLabels);
                }
                else
                {
                    // 是否為 preview
                    var query2 = Request["previewIdx"];
                    var isPreviewChart = (!string.IsNullOrEmpty(query2));
                    if (isPreviewChart)
                    {
                        var previewIdx = int.Parse(query2);
                        // The preview data is looked up by index in a per-user provider. Building
                        // the layer options also reads drilldownEditOrCustState, so the request
                        // must carry "index" as well.
                        var previewData = ChartPreviewDataProvider.userInstance.Get(previewIdx);
                        var layerOptions = LayerOptions.CreateFromStrValue(previewData.valueStr, drilldownEditOrCustState);
                        // The preview's titles replace whatever titles the stored value string
                        // produced.
                        layerOptions.itemLevel.displayName = previewData.title;
                        layerOptions.itemLevel.xTitle = previewData.xTitle;
                        layerOptions.itemLevel.yTitle = previewData.yTitle;
                        if (layerOptions != null)
                        {
                            MyDataBindForPreview(layerOptions, forceChartType, forceShowDataLabels, previewData.valueColumnCaptions, previewData.hiddenValueColumnIdxList, previewData.valueColumnColors, previewData.decimalPlaces, previewData.thousandSep, previewData.defineValueColumnColors);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go out as a normal JSON body in place of the options, so the client has
                // to check for an "error" key.
                WriteError(ex);
            }
        }

        /// <summary>
        /// The URL carries no a1/n1 pairs, so GetRankValues returns an empty list and the chart
        /// uses a level count of 0.
        /// </summary>
        public static string GetRedirectAddress_forLink(int idDrilldown)
        {
            var addr = string.Format("GetChartOptions.aspx?id={0}", idDrilldown);
            return addr;
        }

        /// <summary>
        /// "index" selects the edit or customization state, and "previewIdx" selects the stored
        /// preview data.
        /// </summary>
        public static string GetRedirectAddress_forLink(string stateIndex, int previewIdx)
        {
            var addr = string.Format("GetChartOptions.aspx?index={0}&previewIdx={1}", stateIndex, previewIdx);
            return addr;
        }

        /// <summary>
        /// The level is the number of rank pairs in the query. For example, a1 and a2 give level 2.
        /// The preference is saved before the options are built, and the forced values are also
        /// passed to GetOptions, so this response already reflects them.
        /// </summary>
        private void MyDataBind(int idDrilldown, EChartType? forceChartType, bool? forceShowDataLabels)
        {
            var rankValues = GetRankValues();
            if (forceChartType != null)
            {
                var level = rankValues.Count;
                DrilldownCustUtil.SaveCustChartType(idDrilldown, Current.user.UserName, Current.UserIsDrilldown(), level, (EChartType) forceChartType);
            }
            if (forceShowDataLabels != null)
            {
                var level = rankValues.Count;
                DrilldownCustUtil.SaveCustShowDataLabels(idDrilldown, Current.user.UserName, Current.UserIsDrilldown(), level, (bool)forceShowDataLabels);
            }
            var options = GetOptions(idDrilldown, rankValues, forceChartType, forceShowDataLabels);
            WriteJson(options);
        }

        private void MyDataBindForPreview(LayerOptions layerOptions, EChartType? forceChartType, bool? forceShowDataLabels, List<string> valueColumnCaptions, List<int> hiddenValueColumnIdxList, List<string> valueColumnColors, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            var options = GetOptionsForPreview(layerOptions, forceChartType, forceShowDataLabels, valueColumnCaptions, hiddenValueColumnIdxList, valueColumnColors, decimalPlaces, thousandSep, defineValueColumnColors);
            WriteJson(options);
        }

        /// <summary>
        /// A missing or non-numeric "index" throws here, which reaches the catch in Page_Load.
        /// </summary>
        private int stateIndex { get { int i; if (int.TryParse(Request["index"], out i)) return i; else throw new Exception("No index supplied."); } }

        // 當 drilldownEditState == null, 使用者是從 ep 進來做客製報表
        private DrilldownEditOrCustState drilldownEditOrCustState {
            get
            {
                // The edit state wins over the customization state at the same index, and it
                // throws if neither exists. Each read of the property repeats these provider
                // lookups.
                if (DrilldownEditStateProvider.userInstance.Has(stateIndex))
                {
                    return DrilldownEditStateProvider.userInstance.Get(stateIndex);
                }
                else if (DrilldownCustStateProvider.userInstance.Has(stateIndex))
                {
                    return DrilldownCustStateProvider.userInstance.Get(stateIndex);
                }
                else
                {
                    throw new Exception("No drilldown state found.");
                }
            }
        }

        /// <summary>
        /// Reads a1/n1, a2/n2, … in order and stops at the first missing or empty aN. For example,
        /// ?a1=3&amp;n1=Asia&amp;a2=7&amp;n2=Japan gives [(3,Asia),(7,Japan)], while a gap at a2
        /// means a3 is never read. Each aN must parse as an int; nN may be null.
        /// </summary>
        private List<RankValue> GetRankValues ()
        {
            var rankValues = new List<RankValue>();
            {
                int dbgCounter = 1;
                while (true)
                {
                    var aStr = string.Format("a{0}", dbgCounter);
                    var a = Request.QueryString[aStr];
                    var nStr = string.Format("n{0}", dbgCounter);
                    var n = Request.QueryString[nStr];
                    if (string.IsNullOrEmpty(a)) break;
                    rankValues.Add(new RankValue(int.Parse(a), n));
                    dbgCounter += 1;
                }
            }

            return rankValues;
        }

        #region Error

        /// <summary>
        /// A SQL failure yields only its message, so stackTrace is null in the JSON.
        /// </summary>
        private object CreateErrorObject(SqlResult sqlResult)
        {
            var msg = sqlResult.GetErrorMsg();
            return CreateErrorObject(msg);
        }

        private object CreateErrorObject(Exception ex)
        {
            return CreateErrorObject(ex.Message, ex.StackTrace);
        }

        private object CreateErrorObject(string message)
        {
            return CreateErrorObject(message, null);
        }

        /// <summary>
        /// The JSON shape is {"error":{"message":…,"stackTrace":…}}, and a null stack trace is
        /// written as null.
        /// </summary>
        private object CreateErrorObject(string message, string stackTrace)
        {
            var data = new {
                error = new { message, stackTrace } // new {...} 是一個 anonymous type. 前面的 message 與 stackTrace 是用來名名稱用的.
            };
            return data;

        }

        private void WriteError(Exception ex)
        {
            var data = CreateErrorObject(ex);
            WriteJson(data);
        }

        #endregion


        /// <summary>
        /// The serializer turns anonymous-type properties and public fields into JSON keys under
        /// their exact names. The text is appended to the response without ending it.
        /// </summary>
        private void WriteJson(object options)
        {
            var ser = new JavaScriptSerializer();
            var datStr = ser.Serialize(options);

            Response.Write(datStr);
        }

        /// <summary>
        /// Builds one series per value list, with index i tied to drilldownValueColumnList[i], so
        /// that list must be at least as long as valueListArr. A forced caption or color replaces
        /// the column's own only when the forced list has an entry at i.
        /// </summary>
        private List<object> CreateSeries(List<string> categories, List<object>[] valueListArr, List<DrilldownValueColumn> drilldownValueColumnList, LayerOptions layerOptions, List<string> forceValueColumnCaptions, List<string> forceValueColumnColors, bool? defineValueColumnColors)
        {
            var seriess = new List<object>();
            var chartType = layerOptions.itemLevel.chartType;
            var basicChartType = ChartType.GetBasicChartType(chartType);
            var showDataLabels = layerOptions.itemLevel.showDataLabels;
            var isPie = basicChartType == EBasicChartType.pie;
            // In a donut, the first ring gets a 20% inner size and every later ring gets 45%.
            var innerSizes = new List<string> { "20%", "45%" };
            for (var i = 0; i < valueListArr.Length; i++)
            {
                var drilldownValueColumn = drilldownValueColumnList[i];
                var name = drilldownValueColumn.GetCaption(Current.user.UserName);
                String color = null;
                // A null flag (the saved-chart path) or true keeps the column's color. False
                // leaves the color null.
                if (!defineValueColumnColors.HasValue || defineValueColumnColors.Value)
                {
                    color = drilldownValueColumn.GetColor(Current.user.UserName);
                }

                if (forceValueColumnCaptions != null && forceValueColumnCaptions.Count > i)
                {
                    name = forceValueColumnCaptions[i];
                }

                // Forced colors apply only when the flag is explicitly true.
                if (defineValueColumnColors != null && defineValueColumnColors == true && forceValueColumnColors != null && forceValueColumnColors.Count > i)
                {
                    color = forceValueColumnColors[i];
                }


                if (isPie)
                {
                    // The total sums only values that parse as doubles and skips the rest.
                    var total = 0.0;
                    foreach (var value in valueListArr[i])
                    {
                        double doubleValue;
                        if (double.TryParse(value.ToString(), out doubleValue))
                        {
                            total += doubleValue;
                        }
                    }

                    var serieData = new List<JsonSerieItemPie<object>>();
                    for (var j = 0; j < valueListArr[i].Count; j++)
                    {
                        var value = valueListArr[i][j];
                        var category = categories[j];
                        double doubleValue;
                        if (!double.TryParse(value.ToString(), out doubleValue))
                        {
                            doubleValue = 0;
                        }
                        // Each slice is its percentage share rounded to two decimals. For example,
                        // values 1 and 2 give a total of 3, so 1 becomes 33.333…, then
                        // Math.Round(3333.33)/100 = 33.33. A zero total makes every slice 0.
                        // categories must have an entry for every value index j.
                        var d = (total != 0) ? 100 * doubleValue / total : 0;
                        d = Math.Round(d * 100) / 100;
                        serieData.Add(new JsonSerieItemPie<object>(value, d, category));
                    }

                    var innerSize = innerSizes[Math.Min(i, innerSizes.Count - 1)];
                    var donutMode = (chartType == EChartType.donut);
                    // Only the first series (i == 0) can show data labels.
                    var serieShowDataLabels = showDataLabels && i == 0;

                    if (donutMode)
                    {
                        seriess.Add(new JsonSerieDonut<object>(name, serieData, innerSize, serieShowDataLabels));
                    }
                    else
                    {
                        seriess.Add(new JsonSeriePie<object>(name, serieData, serieShowDataLabels));
                    }
                }
                else
                {
                    // Non-pie series carry the raw row values unchanged, with no numeric
                    // conversion.
                    seriess.Add(new JsonSerie<object>(name, color, valueListArr[i]));
                }
            }

            return seriess;
        }

        /// <summary>
        /// Loads one level of a saved drilldown for the current user and turns its rows into chart
        /// options.
        /// </summary>
        private object GetOptions(int idDrilldown, List<RankValue> rankValues, EChartType? forceChartType, bool? forceShowDataLabels)
        {
            var dataProvider = new DataProvider();
            var data = dataProvider.GetLevelData(rankValues, idDrilldown, Current.user.UserName, Current.UserIsDrilldown());

            // Sorting by Sequence sets which value column pairs with row column 2+i and with each
            // hidden index below.
            var valueColumnsQuery = from i in data.drilldownLayer.DrilldownValueColumns
                                    orderby i.Sequence
                                    select i;
            var valueColumns = valueColumnsQuery.ToList();

            var ranks = new List<int>();
            var categories = new List<string>();
            var values = new List<object>[valueColumns.Count];
            for (var i = 0; i < values.Length; i++)
            {
                values[i] = new List<object>();
            }

            if (data.sqlResult.success)
            {
                foreach (var r in data.sqlResult.rows)
                {
                    // Column 0 must parse as an int rank, and a null category becomes "".
                    var rank = int.Parse(r[0].ToString());
                    ranks.Add(rank);
                    categories.Add((r[1] ?? "").ToString());
                    for (var i = 0; i < values.Length; i++)
                    {
                        values[i].Add(r[2 + i]);
                    }
                }
            }
            else
            {
                // On a SQL failure, the error object is returned in place of options, and
                // MyDataBind writes it like any other result.
                return CreateErrorObject(data.sqlResult);
            }

            var layerOptions = LayerOptions.CreateFromLayer(data.drilldownLayer);
            // The forced values are set before CreateSeries and GetLayerObject read chartType and
            // showDataLabels from itemLevel.
            layerOptions.itemLevel.forceChartType = forceChartType;
            layerOptions.itemLevel.forceShowDataLabels = forceShowDataLabels;

            // The forced caption and color lists are null and the color flag is null, so each
            // column's own caption and color are used.
            var series = CreateSeries(categories, values, valueColumns, layerOptions, null, null, null);
            
            var hiddenValueColumnIdxList = new List<int>();

            foreach (var column in valueColumns)
            {
                var isVisible = column.GetIsVisible(Current.user.UserName);
                if (!isVisible)
                {
                    // The recorded indexes are positions in the Sequence-sorted list, the same
                    // positions the series use.
                    var columnIdx = valueColumns.IndexOf(column);
                    hiddenValueColumnIdxList.Add(columnIdx);
                }
            }

            // ranks and rankValues feed the axis idx list and the subtitle, and showBreadcrumb is
            // true for saved charts.
            return GetLayerObject(ranks, rankValues, categories, series, data.isLastLevel, true, layerOptions, data.rowsSkipped, data.decimalPlaces, data.thousandSep, data.defineValueColumnColors, hiddenValueColumnIdxList);
            
        }

        /// <summary>
        /// Builds options for a preview that has no saved drilldown id, using the selected group
        /// and value columns from the edit or customization state.
        /// </summary>
        private object GetOptionsForPreview (LayerOptions layerOptions, EChartType? forceChartType, bool? forceShowDataLabels, List<string> forceValueColumnCaptions, List<int> hiddenValueColumnIdxList, List<string> forceValueColumnColors, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            layerOptions.itemLevel.forceChartType = forceChartType;
            layerOptions.itemLevel.forceShowDataLabels = forceShowDataLabels;

            List<RankValue> rankValues = new List<RankValue>();
            // Every level before the previewed one gets rank 1. For example, itemLevel.index 2
            // gives [(1,""),(1,"")], so the preview follows the first item of each earlier level.
            for (var i = 0; i < layerOptions.itemLevel.index; i++)
            {
                rankValues.Add(new RankValue(1, ""));
            }

            var categories = new List<string>();
            // Each selected value column gets one list, filled from row column 2+i.
            var values = new List<object>[drilldownEditOrCustState.selectedDrillValueColumns.Count];
            for (var i = 0; i < values.Length; i++)
            {
                values[i] = new List<object>();
            }

            var ep = drilldownEditOrCustState.ep;
            var dataProvider = new DataProvider();
            
            var data = dataProvider.GetLevelData(layerOptions.layer, ep, true, rankValues, drilldownEditOrCustState.selectedDrillGroupColumns, drilldownEditOrCustState.selectedDrillValueColumns, decimalPlaces, thousandSep, defineValueColumnColors);

            if (data.sqlResult.success)
            {
                // 找第一個有資料的層.
                if (data.sqlResult.rows.Count == 0)
                {
                    // When the chosen path has no rows, later ranks of the last level are tried.
                    // FindPreviewData changes rankValues in place.
                    LevelData firstLevelWithData = FindPreviewData(layerOptions, ep, rankValues, drilldownEditOrCustState, decimalPlaces, thousandSep, defineValueColumnColors);
                    if (firstLevelWithData != null)
                    {
                        // If no rank yields rows, data keeps its empty result and the chart has no
                        // categories.
                        data = firstLevelWithData;
                    }
                }

                foreach (var r in data.sqlResult.rows)
                {
                    categories.Add((r[1] ?? "").ToString());
                    for (var i = 0; i < values.Length; i++)
                    {
                        values[i].Add(r[2 + i]);
                    }
                }
            }
            else
            {
                return CreateErrorObject(data.sqlResult);
            }

            var series = CreateSeries(categories, values, drilldownEditOrCustState.selectedDrillValueColumns, layerOptions, forceValueColumnCaptions, forceValueColumnColors, defineValueColumnColors);
            // ranks and rankValues are null, so the subtitle is "" and the axis idx is null.
            // isLastLevel true makes hasBreadcrumb false, and showBreadcrumb is false.
            return GetLayerObject(null, null, categories, series, true, false, layerOptions, data.rowsSkipped, data.decimalPlaces, data.thousandSep, data.defineValueColumnColors, hiddenValueColumnIdxList);
        }

        /// <summary>
        /// Replaces the last rank value with the next rank up to 100 times, for example ranks 2
        /// through 101 when it starts at 1. It returns the first successful result with rows, or
        /// null if none has any. The caller's list keeps the last rank tried.
        /// </summary>
        private LevelData FindPreviewData(LayerOptions layerOptions, EP ep, List<RankValue> rankValues, DrilldownEditOrCustState drilldownEditOrCustState, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors)
        {
            var drilldownLayer = layerOptions.layer;
            for (var i = 1; i <= 100; i++)
            {
                var r = rankValues.Last();
                var rank = r.rank + 1;
                rankValues.Remove(r);
                rankValues.Add(new RankValue(rank, ""));
                var dataProvider = new DataProvider();
                
                var data = dataProvider.GetLevelData(drilldownLayer, ep, true, rankValues, drilldownEditOrCustState.selectedDrillGroupColumns, drilldownEditOrCustState.selectedDrillValueColumns, decimalPlaces, thousandSep, defineValueColumnColors);

                if (data.sqlResult.success && data.sqlResult.rows.Count > 0)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Pairs each earlier rank value with the group column of the layer at the same Sequence
        /// position. For example, "Asia" and "Japan" under layers Region and Country give "Region:
        /// Asia, Country: Japan". A null or empty list gives "". There must be at least as many
        /// layers as rank values.
        /// </summary>
        private string GenSubtitle(List<RankValue> prevRankValues, DrilldownLayer drilldownLayer)
        {
            if (prevRankValues != null && prevRankValues.Count > 0)
            {
                var sb = new StringBuilder();
                var prevGroups = drilldownLayer.Drilldown.DrilldownLayers.OrderBy(i => i.Sequence).Select(i => i.DrilldownGroupColumn).ToList();
                var splitter = ", ";
                var gIdx = 0;
                foreach (var prevRankValue in prevRankValues)
                {
                    sb.Append(string.Format("{0}: {1}", prevGroups[gIdx].DisplayName, prevRankValue.name));
                    sb.Append(splitter);
                    gIdx++;
                }
                // This removes the separator left after the last pair.
                sb.Remove(sb.Length - splitter.Length, splitter.Length);
                return sb.ToString();
            }
            return "";
        }

        private object GetLayerObject(List<int> ranks, List<RankValue> prevRankValues, List<string> categories, List<object> series, bool isLastLevel, bool showBreadcrumb, LayerOptions layerOptions, int rowsSkipped, int decimalPlaces, EThousandSep thousandSep, bool defineValueColumnColors, List<int> hiddenValueColumnIdxList)
        {
            var subtitle = GenSubtitle(prevRankValues, layerOptions.layer);

            var chartType = layerOptions.itemLevel.chartType;
            var basicChartType = ChartType.GetBasicChartType(chartType);
            var showDataLabels = layerOptions.itemLevel.showDataLabels;

            // Both option shapes share this block. Enums are cast to int, so the JSON carries
            // numbers.
            var common = new
            {
                hasBreadcrumb = !isLastLevel,
                showBreadcrumb,
                chartType = (int)chartType,
                orgChartType = (int) layerOptions.itemLevel.orgChartType,
                rowsSkipped,
                showDataLabels,
                decimalPlaces,
                thousandSep = (int)thousandSep,
                hiddenValueColumnIdxList,
                idx = layerOptions.itemLevel.index,
                defineValueColumnColors
            };

            // Pie options have no axis titles or legend block. Labels are off at plot level, and
            // each series sets its own dataLabels instead.
            if (basicChartType == EBasicChartType.pie)
            {
                return new
                {
                    common,
                    chart = new { type = ChartType.GetBasicChartTypeName(basicChartType) },
                    title = new { text = layerOptions.itemLevel.displayName },
                    subtitle = new { text = subtitle },
                    xAxis = new { categories, idx = ranks, },
                    plotOptions = new { pie = new { allowPointSelect = true, cursor = "pointer", dataLabels = new { enabled = false }, shadow = true, showInLegend = layerOptions.itemLevel.legend } },
                    series = series.ToArray()
                };
            }
            else
            {
                // Every listed series type gets the same data-label flag and legend setting, and
                // the y axis minimum is sent as null.
                return new
                {
                    common,
                    chart = new { type = ChartType.GetBasicChartTypeName(basicChartType) },
                    title = new { text = layerOptions.itemLevel.displayName },
                    subtitle = new { text = subtitle },
                    xAxis = new { categories, idx = ranks, title = new { text = layerOptions.itemLevel.xTitle }, labels = JsonLabels.CreateJson(layerOptions.itemLevel.labelRotation) },
                    yAxis = new { min = (int?)null, title = new { text = layerOptions.itemLevel.yTitle } },
                    legend = new { layout = "vertical", align = "right", verticalAlign = "top", x = -100, y = 100, floating = true, borderWidth = 1, shadow = true, enabled = layerOptions.itemLevel.legend },
                    scrollbar = new { enabled = false },
                    plotOptions = new { column = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, bar = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, line = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, area = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, areaspline = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, spline = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true }, stack = new { dataLabels = new { enabled = showDataLabels }, showInLegend = true } },
                    series = series.ToArray()
                };
            }
            
        }


    }

    /// <summary>
    /// The property names are lower-case because the serializer uses them unchanged as JSON keys.
    /// </summary>
    class JsonSerie<T>
    {
        public string name { get; set; }
        public string color { get; set; }
        public List<T> data { get; set; }
        public JsonSerie (string name, string color, List<T> data)
        {
            this.name = name;
            this.color = color;
            this.data = data;
        }
    }

    /// <summary>
    /// The public fields dataLabels and type are serialized along with the properties. type is
    /// always "pie", and donut series inherit it.
    /// </summary>
    class JsonSeriePie<T>
    {
        public string name { get; set; }
        public List<JsonSerieItemPie<T>> data { get; set; }
        public object dataLabels;
        public string type = "pie";
        public JsonSeriePie(string name, List<JsonSerieItemPie<T>> data, bool showDataLabelsForThisSerie)
        {
            this.name = name;
            this.data = data;
            this.dataLabels = new { enabled = showDataLabelsForThisSerie };
        }
    }

    class JsonSerieDonut<T> : JsonSeriePie<T>
    {
        public string innerSize { get; set; }
        public JsonSerieDonut(string name, List<JsonSerieItemPie<T>> data, string innerSize, bool showDataLabelsForThisSerie)
            : base(name, data, showDataLabelsForThisSerie)
        {
            this.innerSize = innerSize;
        }
    }

    /// <summary>
    /// name holds the raw row value, y holds the percentage share, and category holds the category
    /// label.
    /// </summary>
    class JsonSerieItemPie<T>
    {
        public T name;
        public double y;
        public string category;
        public JsonSerieItemPie (T name, double precent, string category)
        {
            this.name = name;
            this.y = precent;
            this.category = category;
        }
    }

    class JsonLabels
    {
        /// <summary>
        /// Minus45 gives a right-aligned label rotated by -45 degrees. Any other value gives an
        /// empty object, so no label settings are sent.
        /// </summary>
        public static object CreateJson(ELabelRotation labelRotation)
        {
            if (labelRotation == ELabelRotation.Minus45)
            {
                return new {
                    rotation = -45,
                    align = "right",
                    style = new { font = "normal 11px Verdana, sans-serif" }
                };
            }
            else
            {
                return new { };
            }
        }
    }
}
