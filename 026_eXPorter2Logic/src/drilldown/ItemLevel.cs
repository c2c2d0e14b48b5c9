/*
 * Holds the display settings of one chart level, built from DrilldownLayer records through
 * CreateList or directly through the public constructor. Chart type and data labels each keep an
 * original value plus a nullable forced override. The chartType and showDataLabels properties
 * return the override when one is set and the original otherwise. Index, original chart type,
 * label rotation and legend cannot be changed after construction.
 */
using System.Collections.Generic;

using eXPorter2DataRepo.models;

namespace eXPorter2Logic.drilldown {
    public class ItemLevel {
        private int _index;
        public int index {
            get { return _index; }
        }

        private string _displayName;
        public string displayName {
            get { return _displayName; }
            set { _displayName = value; }
        }

        private string _xTitle;
        public string xTitle {
            get { return _xTitle; }
            set { _xTitle = value; }
        }

        private string _yTitle;
        public string yTitle {
            get { return _yTitle; }
            set { _yTitle = value; }
        }

        private EChartType _orgChartType;
        public EChartType orgChartType {
            get { return _orgChartType; }
        }

        /// <summary>
        /// Null means no override; setting it back to null makes chartType return the original type
        /// again.
        /// </summary>
        private EChartType? _forceChartType = null;
        public EChartType? forceChartType {
            get { return _forceChartType; }
            set { _forceChartType = value; }
        }

        public EChartType chartType {
            get {
                // For example, if the original type is A and forceChartType is set to B, B is
                // returned until forceChartType is reset to null.
                return _forceChartType == null? _orgChartType: (EChartType)_forceChartType;
            }
        }

        /// <summary>
        /// Unlike the original chart type, the original data-label flag can be replaced after
        /// construction.
        /// </summary>
        private bool _orgShowDataLabels;
        public bool orgShowDataLabels {
            get { return _orgShowDataLabels; }
            set { _orgShowDataLabels = value; }
        }
        
        private bool? _forceShowDataLabels = null;
        public bool? forceShowDataLabels{
            get { return _forceShowDataLabels; }
            set { _forceShowDataLabels = value; }
        }

        public bool showDataLabels {
            get {
                // The same rule as chartType: a forced value of false hides the labels even when
                // the original value is true.
                return _forceShowDataLabels == null? _orgShowDataLabels: (bool)_forceShowDataLabels;
            }
        }
        
        

        private eXPorter2Common.ELabelRotation _labelRotation;
        public eXPorter2Common.ELabelRotation labelRotation {
            get { return _labelRotation; }
        }

        private bool _legend;
        public bool legend {
            get { return _legend; }
        }
        
        /// <summary>
        /// Maps the layer's Sequence to index and its Title to displayName, and casts its stored
        /// ChartType and Rotation values to their enums.
        /// </summary>
        private ItemLevel(DrilldownLayer drilldownLayer): this(drilldownLayer.Sequence, drilldownLayer.Title, 
            drilldownLayer.xTitle, drilldownLayer.yTitle, (EChartType)drilldownLayer.ChartType, (eXPorter2Common.ELabelRotation)drilldownLayer.Rotation, 
            drilldownLayer.Legend, drilldownLayer.ShowDataLabels) {}
        public ItemLevel(int index, string displayName, string xTitle, string yTitle, EChartType chartType,
            eXPorter2Common.ELabelRotation labelRotation, bool legend, bool showDataLabels) {
            _index = index;
            _displayName = displayName;
            _xTitle = xTitle;
            _yTitle = yTitle;
            _orgChartType = chartType;
            _orgShowDataLabels = showDataLabels;
            _labelRotation = labelRotation;
            _legend = legend;
        }

        /// <summary>
        /// Produces one ItemLevel for each layer, in the same order; an empty input list gives an
        /// empty result.
        /// </summary>
        public static List<ItemLevel> CreateList(List<DrilldownLayer> drilldownLayers) {
            var r = new List<ItemLevel>();
            foreach(var l in drilldownLayers) {
                r.Add(new ItemLevel(l)); 
            }
            return r;
        }
    }
}
