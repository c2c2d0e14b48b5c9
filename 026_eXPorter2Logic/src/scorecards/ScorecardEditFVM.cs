/*
 * A form view model that holds a scorecard's editable settings: name, owner, modify permission,
 * graph type, drawing colors, pixel sizes, target scaling, the list of KPI ids and a grid
 * configuration. The parameterless constructor fills every drawing value from the GraphParams
 * defaults and starts with no KPIs. The Scorecard constructor copies each value from the stored
 * entity. It also builds the KPI id list from the entity's ScorecardKpis collection. kpiIdsString
 * gives that list as comma-separated text through IntListToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Drawing;
using eXPorter2Logic.scorecards.imaging;

namespace eXPorter2Logic.scorecards {
    public class ScorecardEditFVM {
        public string name;
        /// <summary>
        /// The setter is private and only the Scorecard constructor assigns it, so a view model
        /// built with the parameterless constructor has a null owner.
        /// </summary>
        public string owner { get; private set; }
        public bool allowModify;
        public EGraphType graphType;

        public Color backgroundColor;
        public Color borderColor;
        public Color lineColor;
        public Color targetLineColor;
        public Color fillColor;
        public Color pointColor;
        public int marginPx;
        public int borderPx;
        public int linePx;
        public int targetLinePx;
        public int pointRadius;
        public bool scaleForTarget;

        public List<int> kpiIds;

        /// <summary>
        /// For example, ids [3, 7, 12] give "3,7,12", and an empty list gives "".
        /// </summary>
        public string kpiIdsString { get { return kpiIds.Count <= 0 ? "" : IntListToString(kpiIds, ","); } }


        public static string IntListToString(List<int> list, string delimiter) {
            // Aggregate without a seed throws on an empty sequence, so the Count check is needed
            // to return "" instead. With [4, 9] and delimiter ";", the fold gives "4" + ";" + "9"
            // = "4;9".
            return list.Count <= 0 ? "" : list.Select(i => i.ToString()).Aggregate((i, j) => i + delimiter + j);
        }
        
        public ScGridConfFVM gridConfFVM;

        /// <summary>
        /// Used for a new scorecard: an empty name, modification not allowed, the Targetted graph
        /// type, and all drawing values from GraphParams.
        /// </summary>
        public ScorecardEditFVM() {
            this.name = "";
            this.allowModify = false;
            this.graphType = EGraphType.Targetted;
            this.backgroundColor = GraphParams.defBackgroundColor;
            this.borderColor = GraphParams.defBorderColor;
            this.lineColor = GraphParams.defLineColor;
            this.targetLineColor = GraphParams.defTargetLineColor;
            this.fillColor = GraphParams.defFillColor;
            this.pointColor = GraphParams.defPointColor;
            this.marginPx = GraphParams.defMarginPx;
            this.borderPx = GraphParams.defBorderPx;
            this.linePx = GraphParams.defLinePx;
            this.targetLinePx = GraphParams.defTargetLinePx;
            this.pointRadius = GraphParams.defPointRadius;
            this.scaleForTarget = GraphParams.defScaleForTarget;

            this.kpiIds = new List<int>();
            this.gridConfFVM = new ScGridConfFVM();
        }

        /// <summary>
        /// Rellena el viewModel con los datos del repo
        /// </summary>
        /// <param name="scorecard"></param>
        public ScorecardEditFVM(Scorecard scorecard) {

            name = scorecard.Name;
            owner = scorecard.Owner;
            allowModify = scorecard.AllowModify;
            // The entity stores the graph type as a number, and it is cast directly to EGraphType.
            graphType = (EGraphType)scorecard.GraphType;
            backgroundColor = scorecard.BgColor;
            borderColor = scorecard.BorderColor;
            lineColor = scorecard.LineColor;
            targetLineColor = scorecard.TargetLineColor;
            fillColor = scorecard.FillColor;
            pointColor = scorecard.PointColor;
            marginPx = scorecard.MarginPx;
            borderPx = scorecard.BorderPx;
            linePx = scorecard.LinePx;
            scaleForTarget = scorecard.ScaleForTarget;
            targetLinePx = scorecard.TargetLinePx;
            pointRadius = scorecard.PointRadius;
            // The grid configuration is built from the same entity, and then the KPI id list is
            // built by taking each linked ScorecardKpi's KpiId in collection order.
            gridConfFVM = new ScGridConfFVM(scorecard);
            // kpis
            kpiIds = scorecard.ScorecardKpis.Select(sk => sk.KpiId).ToList();
        }
    }
}
