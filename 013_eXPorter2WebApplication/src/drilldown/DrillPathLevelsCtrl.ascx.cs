/*
 * Edits the per-layer chart settings and the value-column options of a drilldown, kept in an edit
 * or customization state that belongs to the hosting page. The state and its index are taken from
 * the page, which must be a DrillPathEditFrm or a DrillPathCustFrm. On first load, MyDataBind
 * fills the repeaters and option controls from the state and sets the wizard step info. It
 * redirects to the drilldown list if no state exists. The public FetchData parses the hidden level
 * data and row controls back into the state's layers, value columns and number formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo.models;
using eXPorter2Common;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelsCtrl: eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first load keeps posted values from being overwritten before
            // FetchData reads them.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        private DrilldownEditOrCustState drilldownEditOrCustState
        {
            get
            {
                if (Page is DrillPathEditFrm)
                    return (Page as DrillPathEditFrm).drilldownEditState;
                else if (Page is DrillPathCustFrm)
                    return (Page as DrillPathCustFrm).drilldownCustState;
                else
                    throw new Exception("Unexpected page type.");
            }
        }

        private int stateIndex
        {
            get
            {
                if (Page is DrillPathEditFrm)
                    return (Page as DrillPathEditFrm).stateIndex;
                else if (Page is DrillPathCustFrm)
                    return (Page as DrillPathCustFrm).stateIndex;
                else
                    throw new Exception("Unexpected page type.");
            }
        }

        private void MyDataBind()
        {
            try
            {
                // One levels list feeds both repeaters, so their rows line up one to one.
                List<ItemLevel> levels = ItemLevel.CreateList(drilldownEditOrCustState.layers);
                repeaterLevels.DataSource = levels;
                repeaterLevels.DataBind();
                
                repeaterInitValues.DataSource = levels;
                repeaterInitValues.DataBind();
                
                List<DrilldownValueColumn> vc = drilldownEditOrCustState.selectedDrillValueColumns;
                repeaterValueColumns.DataSource = vc;
                repeaterValueColumns.DataBind();

                ddlRoundNumbers.SelectedValue = drilldownEditOrCustState.decimalPlaces.ToString();
                // The enum is cast to int to match the dropdown's values. SelectedValue throws if
                // the value is not among the list items.
                ddlThousandSep.SelectedValue = ((int)drilldownEditOrCustState.thousandSep).ToString();

                chkSetColors.Checked = drilldownEditOrCustState.defineValueColumnColors;
                
                string dname;
                // Step numbers are 3 of 4 for a new drilldown, 2 of 3 when editing an existing
                // one, and 1 of 2 for customization. Customization also shows the drilldown name
                // in the title.
                if (drilldownEditOrCustState is DrilldownEditState)
                {
                    if ((drilldownEditOrCustState as DrilldownEditState).isEdition)
                    {
                        DrilldownEditTitle1.SetStepInfo(2, 3);                        
                    }
                    else
                    {
                        DrilldownEditTitle1.SetStepInfo(3, 4);
                    }
                }
                else if (drilldownEditOrCustState is DrilldownCustState)
                {
                    dname = (drilldownEditOrCustState as DrilldownCustState).drilldownName;
                    DrilldownEditTitle1.MyDataBindForCust(dname);
                    
                    DrilldownEditTitle1.SetStepInfo(1, 2);
                }                
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
        }

        

        public void FetchData()
        {
            // The hidden field is split on ';' and space, dropping empties, so "a;b; c" gives
            // three entries. An entry can therefore hold neither character. The entry count must
            // equal the number of level rows.
            string[] levelData = hfLevels.Value.Split(new char[]{';', ' '}, StringSplitOptions.RemoveEmptyEntries);
            if (levelData.Length != repeaterLevels.Items.Count)
                throw new Exception("Wrong input.");

            for (int i = 0; i < levelData.Length; i++)
            {
                string levelItem = levelData[i];
                LayerOptions layerOptions = LayerOptions.CreateFromStrValue(levelItem, 
                    drilldownEditOrCustState);
                // The i-th entry fills the DrillPathLevelCtrl in the i-th repeater row. First()
                // throws if that row has no such control.
                repeaterLevels.Items[i].Controls.OfType<DrillPathLevelCtrl>().First().FillData(layerOptions.itemLevel);

                if (layerOptions == null)
                    throw new Exception("Layer options are invalid.");

                // The layer is matched by Sequence against the parsed level index, not by loop
                // position. SingleOrDefault throws if two layers share a sequence.
                DrilldownLayer layer = drilldownEditOrCustState.layers.SingleOrDefault(
                    lay => lay.Sequence == layerOptions.itemLevel.index);
                if (layer == null) { throw new Exception("DrilldownLayer not found"); }

                layer.Title = layerOptions.itemLevel.displayName;
                layer.xTitle = layerOptions.itemLevel.xTitle;
                layer.yTitle = layerOptions.itemLevel.yTitle;
                // Chart type and label rotation are stored on the layer as ints.
                layer.ChartType = (int)layerOptions.itemLevel.chartType;
                layer.Rotation = (int)layerOptions.itemLevel.labelRotation;
                layer.Legend = layerOptions.itemLevel.legend;
                layer.ShowDataLabels = layerOptions.itemLevel.showDataLabels;
            }

            bool define_colors = chkSetColors.Checked;
            // Value columns are matched to repeater rows by position, so the rows must still be in
            // the order they were bound from this same list.
            for (int i = 0; i < drilldownEditOrCustState.selectedDrillValueColumns.Count;i++)
            {
                DrilldownValueColumn vc = drilldownEditOrCustState.selectedDrillValueColumns[i];

                repeaterValueColumns.Items[i].Controls.OfType<DrillPathValueColumnCtrl>().First().FillData(vc);
                // Colors are cleared after FillData has run, so an unchecked box overrides any
                // color the row supplied.
                if (!define_colors)
                    vc.Color = null;    
            }
            
            // The dropdown values are parsed back, the inverse of the int conversions used when
            // binding.
            drilldownEditOrCustState.decimalPlaces = int.Parse(ddlRoundNumbers.SelectedValue);
            drilldownEditOrCustState.thousandSep = (EThousandSep)int.Parse(ddlThousandSep.SelectedValue);

            drilldownEditOrCustState.defineValueColumnColors = chkSetColors.Checked;
        }
    }
}
