/*
 * Renders KPI visuals (trend graphs, change arrows and speedometer gauges) as PNG images written
 * to a caller-supplied stream. Each public Gen*ToStream method loads KPI data through RepoKpi,
 * passing the current user's name. It then picks a drawing class from an enum or from params and
 * draws onto a bitmap one pixel larger than the requested size. The finished bitmap goes to an
 * AImageSaver. Graphs and arrows both go through GetPointList, which maps GraphData values and
 * dates to pixel coordinates inside a margin; speedometers draw directly from ThresholdData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Web;
using System.Drawing.Drawing2D;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic.scorecards.imaging.arrows;
using eXPorter2Logic.scorecards.imaging.graphs;
using eXPorter2Logic.scorecards.imaging.speedometers;

namespace eXPorter2Logic.scorecards.imaging
{
    /// <summary>
    /// Holds only the HttpServerUtility given at construction; repositories, drawers and bitmaps
    /// are created anew in each call, so no drawing state carries over between calls.
    /// </summary>
    public class GraphCreator
    {
        private HttpServerUtility server;

        public GraphCreator(HttpServerUtility server)
        {
            this.server = server;
        }





        #region Example data,  for testing purposes

        /// <summary>
        /// Builds a fixed sixteen-day series with no target and no potential-start date;
        /// scaleForTarget is false, so no forced y bounds are set.
        /// </summary>
        private GraphData GetChartIconGraphData()
        {
            DateTime? startPotDate = null;
            var yArr = (new List<float?>()
    { 
        19.6858f , 24.5934f , 22.1602f , 18.95f , 23.4048f , 23.0603f , 22.1803f , 24.6475f , 21.8236f , 23.6335f , 23.7063f , 24.2398f , 23.1207f , 21.313f , 27.1685f , 24.2231f
    }).ToArray();
            var xDateArr = (new List<DateTime>()
    { 
        new DateTime(2012, 9, 6) , new DateTime(2012, 9, 7) , new DateTime(2012, 9, 8) , new DateTime(2012, 9, 9) , new DateTime(2012, 9, 10) , new DateTime(2012, 9, 11) , new DateTime(2012, 9, 12) , new DateTime(2012, 9, 13) , new DateTime(2012, 9, 14) , new DateTime(2012, 9, 15) , new DateTime(2012, 9, 16) , new DateTime(2012, 9, 17) , new DateTime(2012, 9, 18) , new DateTime(2012, 9, 19) , new DateTime(2012, 9, 20) , new DateTime(2012, 9, 21)
    }).ToArray();

            float? targetValue = null;

            return new GraphData(yArr, xDateArr, startPotDate, targetValue, false);
        }

        #endregion Example data,  for testing purposes




        /// <summary>
        /// Picks the requested KPI result or, when no id is given, the one with the latest
        /// AggrTimeFrameStart, and builds the series from that result's siblings within the chart.
        /// It throws when an explicit id is not found. It returns empty arrays with no markers when
        /// the KPI has no results.
        /// </summary>
        private GraphData GetGraphData(int kpiId, int? kpiResultId, bool scaleForTarget)
        {
            RepoKpi repoKpi = new RepoKpi();
            Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
            DateTime? startPotDate = null;
            float? targetValue = null;
            var yArr = new List<float?>();
            var xDateArr = new List<DateTime>();

            KpiResult currentKpiResult;
            if (kpiResultId.HasValue)
            {
                currentKpiResult = kpi.KpiResults.Where(r => r.KpiResultId == kpiResultId.Value).SingleOrDefault();
                if (currentKpiResult == null)
                {
                    throw new Exception(string.Format("KPIResult of ID={0} not found.", kpiResultId.Value));
                }
            }
            else  //latest resultId
            {
                // Latest is judged here by AggrTimeFrameStart, whereas GetFillColor judges it by
                // ExecutionDate.
                currentKpiResult = kpi.KpiResults.OrderByDescending(r => r.AggrTimeFrameStart).FirstOrDefault();
            }


            int startPotentialSkip = 0;
            if (currentKpiResult != null)
            {
                DateTime lowestAggrStart;
                int totalExpected;
                // lowestAggrStart becomes the potential-start marker; totalExpected is the number
                // of slots the chart should show, used below to pad missing entries.
                var dataset = currentKpiResult.GetSiblingsWithinChart(out lowestAggrStart, out totalExpected);  //has been ordered DESC by last row first

                startPotDate = lowestAggrStart;

                if (currentKpiResult.TargetValue != null)
                {
                    targetValue = (float)currentKpiResult.TargetValue.Value;
                }

                //GEN DATA
                var loaded = dataset.OrderBy(r => r.ExecutionDate).Select(r => new { y = r.AggrValue, xDate = r.ExecutionDate }).ToList();

                // Example: totalExpected 12 with 9 loaded results gives 3 leading null slots; when
                // more results are loaded than expected, the result is clamped to 0 and no padding
                // is added.
                startPotentialSkip = Math.Max(0, totalExpected - loaded.Count);  //we add the missing number of graph entries at the beginning
                if (startPotentialSkip > 0)
                {
                    // Padding walks backwards from the earliest loaded execution date, or from the
                    // current result's own date when the dataset is empty.
                    var broadestStart = dataset.Any() ? dataset.Min(r => r.ExecutionDate) : currentKpiResult.ExecutionDate; //date of the latest (possibly incomplete) result

                    //we need to mount all dates as in reality
                    var start = broadestStart;

                    for (int i = 0; i < startPotentialSkip; i++)
                    {
                        // Each pass asks for the time-frame start of the moment one minute before
                        // the cursor, for the result's aggregation period, then subtracts another
                        // minute so the next pass falls into the preceding period.
                        start = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)(currentKpiResult.ProperAggrFreq), start.AddMinutes(-1), false).AddMinutes(-1); //go 1 tick back to achieve a switch to the previous step

                        // Null y values keep an x slot, so they widen the date range in
                        // GetPointList, but no point is drawn for them.
                        yArr.Add(null); xDateArr.Add(start);
                    }
                    // Only the dates need reversing: every padded y is null, so their order is
                    // irrelevant, and the dates become ascending before the loaded items are
                    // appended.
                    xDateArr.Reverse(); //it was being added leftward
                }

                foreach (var item in loaded)
                {
                    yArr.Add((float)item.y); xDateArr.Add(item.xDate);
                }
            }

            // scaleForTarget is passed on so GraphData can widen its y bounds to include the
            // target value.
            return new GraphData(yArr.ToArray(), xDateArr.ToArray(), startPotDate, targetValue, scaleForTarget);
        }


        /// <summary>
        /// Uses the same result selection and not-found exception as GetGraphData; returns null
        /// when the KPI has no results, and that null reaches speedo.Draw unchanged.
        /// </summary>
        private ThresholdData GetThresholdData(int kpiId, int? kpiResultId, ESpeedoType speedoType)
        {
            RepoKpi repoKpi = new RepoKpi();
            Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());

            KpiResult kpiResult;
            if (kpiResultId.HasValue)
            {
                kpiResult = kpi.KpiResults.Where(r => r.KpiResultId == kpiResultId.Value).SingleOrDefault();
                if (kpiResult == null)
                {
                    throw new Exception(string.Format("KPIResult of ID={0} not found.", kpiResultId.Value));
                }
            }
            else  //latest resultId
            {
                kpiResult = kpi.KpiResults.OrderByDescending(r => r.AggrTimeFrameStart).FirstOrDefault();
            }


            if (kpiResult != null)
            {
                return new ThresholdData(kpiResult, speedoType);
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Output size is fixed at 100x50 whatever the params say; the bitmap itself is 101x51.
        /// </summary>
        public void GenGraphToStream(int kpiId, int? kpiResultId, EGraphType graphType, GraphParams graphParams, Stream stream)
        {
            GraphData graphData = GetGraphData(kpiId, kpiResultId, graphParams.scaleForTarget);

            int outImgWidthPx = 100;
            int outImgHeightPx = 50;

            GraphBase graph = GetGraphBase(graphType, graphParams);

            AImageSaver imageSaver = new ImageStreamSaver(stream);

            DrawGraph(graph, graphData, outImgWidthPx, outImgHeightPx, imageSaver);
        }



        /// <summary>
        /// Maps each graph type to its drawing class; any enum value not listed throws.
        /// </summary>
        private GraphBase GetGraphBase(EGraphType graphType, GraphParams graphParams)
        {
            switch (graphType)
            {
                case EGraphType.LINE_WITH_POINTS: return new GraphLineWithPoints(graphParams);
                case EGraphType.LINE: return new GraphLine(graphParams);
                case EGraphType.AREA: return new GraphArea(graphParams);

                case EGraphType.LINE_WITH_POINTS_SMOOTH: return new GraphLineWithPointsSmooth(graphParams);
                case EGraphType.LINE_SMOOTH: return new GraphLineSmooth(graphParams);
                case EGraphType.AREA_SMOOTH: return new GraphAreaSmooth(graphParams);

                case EGraphType.BAR: return new GraphBar(graphParams);
                case EGraphType.BAR_TOP: return new GraphBarTop(graphParams);

                default: throw new Exception("Unknown EGraphType value.");
            }
        }



        /// <summary>
        /// Arrows are fixed at 12x12; colour and direction both come from the chosen KPI result.
        /// </summary>
        public void GenArrowToStream(int kpiId, int? kpiResultId, EArrowType arrowType, ArrowParams arrowParams, System.IO.Stream stream)
        {
            int outImgWidthPx = 12;
            int outImgHeightPx = 12;

            ArrowBase arrow = GetArrowBase(arrowType, arrowParams);

            bool? arrowUp;
            System.Drawing.Color fillColor = GetFillColor(kpiId, kpiResultId, out arrowUp);

            AImageSaver imageSaver = new ImageStreamSaver(stream);

            DrawArrow(arrow, fillColor, arrowUp, outImgWidthPx, outImgHeightPx, imageSaver);
        }

        /// <summary>
        /// Unlike the other loaders, an explicit result id that is not found is not an error here:
        /// it falls through to a white fill with no direction.
        /// </summary>
        private System.Drawing.Color GetFillColor(int kpiId, int? kpiResultId, out bool? arrowUp)
        {
            RepoKpi repoKpi = new RepoKpi();
            Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
            List<float> yArr = new List<float>();
            List<DateTime> xDateArr = new List<DateTime>();

            KpiResult currentKpiResult;
            if (kpiResultId.HasValue)
            {
                currentKpiResult = kpi.KpiResults.Where(k => k.KpiResultId == kpiResultId.Value).SingleOrDefault();
            }
            else  //latest resultId
            {
                currentKpiResult = kpi.KpiResults.OrderByDescending(k => k.ExecutionDate).FirstOrDefault();
            }

            if (currentKpiResult != null)
            {
                // Direction is null for a missing or zero Change, true for a positive one and
                // false for a negative one; e.g. Change -0.5 gives false.
                arrowUp = (currentKpiResult.Change != null && currentKpiResult.Change.Value != 0 ? currentKpiResult.Change.Value > 0 : (bool?)null);

                System.Drawing.Color? fillColor = currentKpiResult.GetChangeColor();

                if (fillColor != null)
                {
                    return fillColor.Value;
                }
            }

            // Reached when there is no result or GetChangeColor returns null; in the latter case
            // the direction computed above is overwritten, so the arrow is drawn white and
            // directionless.
            arrowUp = null;

            return System.Drawing.Color.White;
        }

        private ArrowBase GetArrowBase(EArrowType arrowType, ArrowParams arrowParams)
        {
            switch (arrowType)
            {
                case EArrowType.ARROW: return new ArrowStd(arrowParams);
                case EArrowType.TRIANGLE: return new ArrowTriangle(arrowParams);

                default: throw new Exception("Unknown EArrowType value.");
            }
        }



        /// <summary>
        /// Every SpeedoParams yields the same speedometer class; the speedo type is only used when
        /// building ThresholdData.
        /// </summary>
        private SpeedoBase GetSpeedoBase(SpeedoParams speedoParams)
        {
            return new SpeedoStd(speedoParams);
        }



        /// <summary>
        /// Scales values into the box inset by marginPx on every side, flipping y because pixel y
        /// grows downward. Example: 100x50 with margin 5, yMin 10 and yMax 30 gives a ratio of
        /// 40/20 = 2, so the value 20 maps to 50 - 20 - 5 = 25. The earliest date maps to x 5 and
        /// the latest to x 95.
        /// </summary>
        private List<PointF> GetPointList(int marginPx, GraphData graphData, int outImgWidthPx, int outImgHeightPx, out float? xStartPotPx, out float? yTargetValuePx, out float yMinPx)
        {
            //sanity check
            if (graphData.yArr.Length != graphData.xDateArr.Length)
            {
                throw new Exception("Numbers of X and Y elements differ.");
            }

            int outImgWidthPxReal = outImgWidthPx - marginPx * 2;
            int outImgHeightPxReal = outImgHeightPx - marginPx * 2;

            var yMin = graphData.GetYMin();
            var yMax = graphData.GetYMax();
            var yValDiff = yMax - yMin;

            // A flat series (min equals max) uses ratio 1 to avoid dividing by zero, so every
            // point lands on the bottom edge of the inner box.
            float yToOutImgRatio = (yValDiff != 0 ? outImgHeightPxReal / (float)yValDiff : 1);


            //x coords
            long[] xLong = graphData.xDateArr.Select(d => d.Ticks).ToArray();


            // An empty series gets min = max = 1, a zero difference and an x ratio of 1.
            long xLongMin = (xLong.Length > 0 ? xLong.Min() : 1);
            long xLongMax = (xLong.Length > 0 ? xLong.Max() : 1);
            long xLongValDiff = xLongMax - xLongMin;
            double xToOutImgLongRatio = (xLongValDiff != 0 ? outImgWidthPxReal / (double)xLongValDiff : 1);

            var retList = new List<PointF>();

            // Null values are skipped, so the returned list can be shorter than yArr, and its
            // indexes no longer match the data indexes.
            for (int i = 0; i < graphData.yArr.Length; i++)
            {
                long xValItem = xLong[i];
                float? yValItem = graphData.yArr[i];
                if (yValItem != null)
                {
                    float xPx = (float)(marginPx + (xValItem - xLongMin) * xToOutImgLongRatio);
                    float yPx = (float)(outImgHeightPx - (yValItem.Value - yMin) * yToOutImgRatio - marginPx);

                    PointF pt = new PointF(xPx, yPx);
                    retList.Add(pt);
                }
            }


            if (graphData.startPotDate != null)
            {
                long xValStartPot = graphData.startPotDate.Value.Ticks;
                // Uses the same x scale as the points, so a start date earlier than the first data
                // date gives a pixel left of the margin.
                xStartPotPx = (float)(marginPx + (xValStartPot - xLongMin) * xToOutImgLongRatio);
            }
            else
            {
                xStartPotPx = null;
            }


            if (graphData.targetValue != null)
            {
                // A target outside the y bounds maps outside the inner box; scaleForTarget in
                // GraphData exists to keep it within the bounds.
                yTargetValuePx = (float)(outImgHeightPx - (graphData.targetValue.Value - yMin) * yToOutImgRatio - marginPx);
            }
            else
            {
                yTargetValuePx = null;
            }
            // The zero factor makes this always outImgHeightPx - marginPx, the bottom edge of the
            // inner box, regardless of the data's y range.
            yMinPx = (float)(outImgHeightPx - 0 * yToOutImgRatio - marginPx);

            return retList;
        }



        /// <summary>
        /// The speedometer is drawn at a fixed 100x50 and is not scaled through GetPointList.
        /// </summary>
        public void GenSpeedoToStream(int kpiId, int? kpiResultId, SpeedoParams speedoParams, System.IO.Stream stream)
        {
            ThresholdData thresholdData = GetThresholdData(kpiId, kpiResultId, speedoParams.speedoType);

            SpeedoBase speedo = GetSpeedoBase(speedoParams);

            int outImgWidthPx = 100;
            int outImgHeightPx = 50;


            AImageSaver imageSaver = new ImageStreamSaver(stream);

            DrawSpeedo(speedo, thresholdData, outImgWidthPx, outImgHeightPx, imageSaver);
        }

        /// <summary>
        /// The bitmap is one pixel larger than the drawing size so that points at x = outImgWidthPx
        /// or y = outImgHeightPx still fall inside it. The target line is drawn after the graph so
        /// it sits on top.
        /// </summary>
        private void DrawGraph(GraphBase graph, GraphData graphData, int outImgWidthPx, int outImgHeightPx, AImageSaver imageSaver)
        {
            float? xStartPotPx, yTargetValuePx;
            float yMinPx;
            var points = GetPointList(graph.graphParams.marginPx, graphData, outImgWidthPx, outImgHeightPx, out xStartPotPx, out yTargetValuePx, out yMinPx);

            using (Image img = new Bitmap(outImgWidthPx + 1, outImgHeightPx + 1))
            {
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    graph.Draw(g, points, outImgWidthPx, outImgHeightPx, yMinPx);

                    if (yTargetValuePx != null)
                    {
                        graph.DrawTargetValue(g, yTargetValuePx.Value, outImgWidthPx, outImgHeightPx, points);
                    }
                }

                imageSaver.Save(img);
            }
        }



        /// <summary>
        /// The arrow shape comes from the arrow class as GraphData and is scaled by the same
        /// GetPointList as graphs, so arrow outlines are defined in value space rather than pixels.
        /// </summary>
        private void DrawArrow(ArrowBase arrow, System.Drawing.Color fillColor, bool? arrowUp, int outImgWidthPx, int outImgHeightPx, AImageSaver imageSaver)
        {
            GraphData arrowGraphData = arrow.GetGraphData(arrowUp);

            float? xStartPotPx, yTargetValuePx;
            float yMinPx;
            var points = GetPointList(arrow.arrowParams.marginPx, arrowGraphData, outImgWidthPx, outImgHeightPx, out xStartPotPx, out yTargetValuePx, out yMinPx);

            using (Image img = new Bitmap(outImgWidthPx + 1, outImgHeightPx + 1))
            {
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    arrow.Draw(g, points, fillColor, outImgWidthPx, outImgHeightPx);
                }

                imageSaver.Save(img);
            }
        }



        /// <summary>
        /// thresholdData may be null when the KPI has no results; the speedo receives it as is.
        /// </summary>
        private void DrawSpeedo(SpeedoBase speedo, ThresholdData thresholdData, int outImgWidthPx, int outImgHeightPx, AImageSaver imageSaver)
        {
            using (Image img = new Bitmap(outImgWidthPx + 1, outImgHeightPx + 1))
            {
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    speedo.Draw(g, thresholdData, outImgWidthPx, outImgHeightPx);
                }

                imageSaver.Save(img);
            }
        }
    }

    #region inner classes

    /// <summary>
    /// Separates drawing from output so the Draw* methods only produce an Image and leave encoding
    /// and destination to the saver.
    /// </summary>
    abstract class AImageSaver
    {
        public abstract void Save(System.Drawing.Image image);
    }

    class ImageStreamSaver : AImageSaver
    {
        private Stream stream;

        public ImageStreamSaver(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// The PNG is encoded fully into memory and then copied in one write to the caller's
        /// stream, which this method neither rewinds nor closes.
        /// </summary>
        public override void Save(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.WriteTo(this.stream);
            }
        }
    }


    /// <summary>
    /// Holds a series of nullable y values with matching dates, an optional potential-start date,
    /// an optional target, and optional forced y bounds that override the computed min and max.
    /// </summary>
    class GraphData
    {
        public DateTime? startPotDate { get; private set; }
        public float? targetValue { get; private set; }
        public float?[] yArr { get; private set; }
        public DateTime[] xDateArr { get; private set; }

        public float? forceYMin = null, forceYMax = null;

        /// <summary>
        /// All public constructors funnel through here; forced bounds are later read by GetYMin and
        /// GetYMax before any data is examined.
        /// </summary>
        private GraphData(float?[] yArr, DateTime[] xDateArr, DateTime? startPotDate, float? targetValue, float? forceYMin, float? forceYMax)
        {
            this.yArr = yArr;
            this.xDateArr = xDateArr;
            this.startPotDate = startPotDate;
            this.targetValue = targetValue;
            this.forceYMin = forceYMin;
            this.forceYMax = forceYMax;
        }

        /// <summary>
        /// Supplies explicit y bounds and leaves the start date and target empty.
        /// </summary>
        public GraphData(float?[] yArr, DateTime[] xDateArr, float? forceYMin, float? forceYMax) : this(yArr, xDateArr, null, null, forceYMin, forceYMax)
        {

        }

        /// <summary>
        /// With scaleForTarget, a target outside the data range becomes the matching forced bound.
        /// Example: values 18 to 25 with target 30 set forceYMax to 30; target 10 sets forceYMin to
        /// 10; target 20 forces nothing. If yArr has no non-null value, Max throws
        /// InvalidOperationException.
        /// </summary>
        public GraphData(float?[] yArr, DateTime[] xDateArr, DateTime? startPotDate, float? targetValue, bool scaleForTarget) : this(yArr, xDateArr, startPotDate, targetValue, null, null)
        {
            if (scaleForTarget && targetValue != null)
            {
                float yMax = yArr.Where(y => y != null).Max(y => y.Value);
                if (yMax < targetValue.Value)
                {
                    this.forceYMax = targetValue.Value;
                }

                float yMin = yArr.Where(y => y != null).Min(y => y.Value);
                if (yMin > targetValue.Value)
                {
                    this.forceYMin = targetValue.Value;
                }
            }
        }

        public GraphData(float?[] yArr , DateTime[] xDateArr) : this(yArr, xDateArr, null, null, null, null)
        {

        }

        /// <summary>
        /// A forced minimum wins; otherwise a null or all-null series gives 0, and any other series
        /// gives the smallest non-null value.
        /// </summary>
        public float GetYMin()
        {
            if (forceYMin != null)
            {
                return forceYMin.Value;
            }

            if (yArr == null || !yArr.Where(y => y != null).Any())
            {
                return 0;
            }
            else
            {
                return yArr.Where(y => y != null).Min(y => y.Value);
            }
        }

        /// <summary>
        /// Mirrors GetYMin: a forced maximum wins, an empty or all-null series gives 0, and any
        /// other series gives the largest non-null value.
        /// </summary>
        public float GetYMax()
        {
            if (forceYMax != null)
            {
                return forceYMax.Value;
            }

            if (yArr == null || !yArr.Where(y => y != null).Any())
            {
                return 0;
            }
            else
            {
                return yArr.Where(y => y != null).Max(y => y.Value);
            }
        }
    }
    #endregion inner class
}
