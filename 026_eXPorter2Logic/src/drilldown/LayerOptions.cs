/*
 * Pairs a drilldown layer with an ItemLevel that describes how the layer is charted. The pair is
 * built either from an encoded string together with the edit state's layers, or from a stored
 * layer whose per-user settings are read for the current user.
 */
using System;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Utils;


namespace eXPorter2Logic.drilldown
{
    public class LayerOptions
    {
        public ItemLevel itemLevel { get; private set; }
        public DrilldownLayer layer { get; private set; }


        private LayerOptions( ItemLevel itemLevel, DrilldownLayer layer )
        {
            this.itemLevel = itemLevel;
            this.layer = layer;
        }


        /// <summary>
        /// Splits on underscores and spaces and drops empty parts; exactly five parts are required,
        /// otherwise null is returned. For example, "2_1_0_1_0" gives level 2, chart type 1,
        /// rotation 0, legend shown and data labels hidden. Non-numeric parts make Int32.Parse
        /// throw.
        /// </summary>
        public static LayerOptions CreateFromStrValue( string strValue, DrilldownEditOrCustState drilldownEditOrCustState )
        {
            var vals = strValue.Split( new char[] { '_', ' ' }, StringSplitOptions.RemoveEmptyEntries );
            if ( vals.Length == 5 )
            {
                var levelIndex = Int32.Parse( vals[0] );
                var chartType = (EChartType) Int32.Parse( vals[1] );
                var keepAngle = (ELabelRotation) Int32.Parse( vals[2] );
                var showLegend = vals[3] == "1";
                var showDataLabels = vals[4] == "1";

                // Matches the layer whose Sequence equals the level index; SingleOrDefault throws
                // if more than one layer matches.
                var layer = drilldownEditOrCustState.layers.SingleOrDefault( i => i.Sequence == levelIndex );
                // The titles come from the matched layer as they are, while the chart settings
                // come from the string.
                var level = new ItemLevel( levelIndex, layer.Title, layer.xTitle, layer.yTitle, chartType, keepAngle, showLegend, showDataLabels );

                return new LayerOptions( level, layer );
            }
            return null;
        }


        /// <summary>
        /// Returns null for a null layer; otherwise each chart setting is read for the current
        /// user's name.
        /// </summary>
        public static LayerOptions CreateFromLayer( DrilldownLayer drilldownLayer )
        {
            if ( drilldownLayer != null )
            {
                var level = new ItemLevel(
                                                         drilldownLayer.Sequence,
                                                         drilldownLayer.GetTitle( Current.user.UserName ),
                                                         drilldownLayer.GetXTitle( Current.user.UserName ),
                                                         drilldownLayer.GetYTitle( Current.user.UserName ),
                                                         (EChartType) drilldownLayer.GetChartType( Current.user.UserName ),
                                                         (ELabelRotation) drilldownLayer.GetRotation( Current.user.UserName ),
                                                         drilldownLayer.GetLegend( Current.user.UserName ),
                                                         drilldownLayer.GetShowDataLabels( Current.user.UserName )
                                                         );

                return new LayerOptions( level, drilldownLayer );
            }
            return null;
        }

    }
}
