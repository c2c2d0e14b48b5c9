/*
 * Control that edits KPI thresholds in two parallel groups, one for changes and one for
 * differences. Each group has five colour boxes and four boundary boxes, with ValueX_Y placed
 * between ColorX and ColorY. MyDataBind fills all eighteen boxes from a KpiThresholdConf, writing
 * colours as hex text and boundaries with the given decimal places. FetchData parses the boxes
 * back into a KpiEditThresholdsDefFVM and returns data only when all eighteen parse.
 */
using System;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2WebApplication.scorecards
{
    public class EditThresholdsCtrl : eControl
    {
        protected Image Image2;
        /// <summary>
        /// Change group, in input order: Color1, Value_1_2, Color2 and so on through Color5.
        /// </summary>
        protected TextBox txtThresholdChColor1;
        protected TextBox txtThresholdChValue_1_2;
        protected TextBox txtThresholdChColor2;
        protected TextBox txtThresholdChValue_2_3;
        protected TextBox txtThresholdChColor3;
        protected TextBox txtThresholdChValue_3_4;
        protected TextBox txtThresholdChColor4;
        protected TextBox txtThresholdChValue_4_5;
        protected TextBox txtThresholdChColor5;
        protected Image Image1;
        /// <summary>
        /// Difference group, in the same order as the change group.
        /// </summary>
        protected TextBox txtThresholdDiColor1;
        protected TextBox txtThresholdDiValue_1_2;
        protected TextBox txtThresholdDiColor2;
        protected TextBox txtThresholdDiValue_2_3;
        protected TextBox txtThresholdDiColor3;
        protected TextBox txtThresholdDiValue_3_4;
        protected TextBox txtThresholdDiColor4;
        protected TextBox txtThresholdDiValue_4_5;
        protected TextBox txtThresholdDiColor5;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every threshold field of kpiThresholdConf must have a value. Reading .Value on an empty
        /// nullable throws InvalidOperationException, and any boxes filled before that point keep
        /// their new text.
        /// </summary>
        public void MyDataBind(KpiThresholdConf kpiThresholdConf, int decimalPlaces)
        {

            //thresholds for changes
            txtThresholdChColor1.Text = kpiThresholdConf.T1ChangeColor.Value.IntColorToHex(true);
            txtThresholdChColor2.Text = kpiThresholdConf.T2ChangeColor.Value.IntColorToHex(true);
            txtThresholdChColor3.Text = kpiThresholdConf.T3ChangeColor.Value.IntColorToHex(true);
            txtThresholdChColor4.Text = kpiThresholdConf.T4ChangeColor.Value.IntColorToHex(true);
            txtThresholdChColor5.Text = kpiThresholdConf.T5ChangeColor.Value.IntColorToHex(true);

            // Boundaries are formatted with the caller's decimalPlaces; the colours take no caller
            // input beyond the fixed true flag.
            txtThresholdChValue_1_2.Text = kpiThresholdConf.T12ChangeValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdChValue_2_3.Text = kpiThresholdConf.T23ChangeValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdChValue_3_4.Text = kpiThresholdConf.T34ChangeValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdChValue_4_5.Text = kpiThresholdConf.T45ChangeValue.Value.PrintDecimal(decimalPlaces);

            //thresholds for differences
            txtThresholdDiColor1.Text = kpiThresholdConf.T1DiffColor.Value.IntColorToHex(true); 
            // Difference colours are filled the same way from the Diff fields.
            txtThresholdDiColor2.Text = kpiThresholdConf.T2DiffColor.Value.IntColorToHex(true);
            txtThresholdDiColor3.Text = kpiThresholdConf.T3DiffColor.Value.IntColorToHex(true);
            txtThresholdDiColor4.Text = kpiThresholdConf.T4DiffColor.Value.IntColorToHex(true);
            txtThresholdDiColor5.Text = kpiThresholdConf.T5DiffColor.Value.IntColorToHex(true);

            txtThresholdDiValue_1_2.Text = kpiThresholdConf.T12DiffValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdDiValue_2_3.Text = kpiThresholdConf.T23DiffValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdDiValue_3_4.Text = kpiThresholdConf.T34DiffValue.Value.PrintDecimal(decimalPlaces);
            txtThresholdDiValue_4_5.Text = kpiThresholdConf.T45DiffValue.Value.PrintDecimal(decimalPlaces);
        }

        /// <summary>
        /// Parses all eighteen boxes first and checks them together, so a single invalid box
        /// rejects the whole set with one message that does not name the box.
        /// </summary>
        public KpiEditThresholdsDefFVM FetchData()
        {
            //thresholds for changes
            System.Drawing.Color? thChColor1 = txtThresholdChColor1.Text.ParseColor();
            System.Drawing.Color? thChColor2 = txtThresholdChColor2.Text.ParseColor();
            System.Drawing.Color? thChColor3 = txtThresholdChColor3.Text.ParseColor();
            System.Drawing.Color? thChColor4 = txtThresholdChColor4.Text.ParseColor();
            System.Drawing.Color? thChColor5 = txtThresholdChColor5.Text.ParseColor();
          
            // Boundary text is trimmed before ParseDecimal, unlike colour text, which goes to
            // ParseColor as typed.
            decimal? thChValue_1_2 = txtThresholdChValue_1_2.Text.Trim().ParseDecimal();
            decimal? thChValue_2_3 = txtThresholdChValue_2_3.Text.Trim().ParseDecimal();            
            decimal? thChValue_3_4 = txtThresholdChValue_3_4.Text.Trim().ParseDecimal();            
            decimal? thChValue_4_5 = txtThresholdChValue_4_5.Text.Trim().ParseDecimal();

            //thresholds for differences
            System.Drawing.Color? thDiColor1 = txtThresholdDiColor1.Text.ParseColor();
            System.Drawing.Color? thDiColor2 = txtThresholdDiColor2.Text.ParseColor();
            System.Drawing.Color? thDiColor3 = txtThresholdDiColor3.Text.ParseColor();
            System.Drawing.Color? thDiColor4 = txtThresholdDiColor4.Text.ParseColor();
            System.Drawing.Color? thDiColor5 = txtThresholdDiColor5.Text.ParseColor();

            // Difference boundaries are trimmed the same way as the change boundaries.
            decimal? thDiValue_1_2 = txtThresholdDiValue_1_2.Text.Trim().ParseDecimal();
            decimal? thDiValue_2_3 = txtThresholdDiValue_2_3.Text.Trim().ParseDecimal();
            decimal? thDiValue_3_4 = txtThresholdDiValue_3_4.Text.Trim().ParseDecimal();
            decimal? thDiValue_4_5 = txtThresholdDiValue_4_5.Text.Trim().ParseDecimal();

            // ok is true only when all eighteen parses returned a value.
            bool ok = thChColor1 != null && thChColor2 != null && thChColor3 != null && thChColor4 != null &&
                      thChColor5 != null && thChValue_1_2 != null && thChValue_2_3 != null && thChValue_3_4 != null &&
                      thChValue_4_5 != null && thDiColor1 != null && thDiColor2 != null && thDiColor3 != null &&
                      thDiColor4 != null && thDiColor5 != null && thDiValue_1_2 != null && thDiValue_2_3 != null &&
                      thDiValue_3_4 != null && thDiValue_4_5 != null;

            if(!ok)
            {
                // Callers get an Exception rather than a partial result, so they must catch it to
                // report invalid input.
                throw new Exception("Please provide valid threashold values and colors.");
            }


            // The check above ensures each nullable has a value, so no .Value here can throw.
            return new KpiEditThresholdsDefFVM()
                {
                    thChColor1 = thChColor1.Value,
                    thChColor2 = thChColor2.Value,
                    thChColor3 = thChColor3.Value,
                    thChColor4 = thChColor4.Value,
                    thChColor5 = thChColor5.Value,
                    thChValue_1_2 = thChValue_1_2.Value,
                    thChValue_2_3 = thChValue_2_3.Value,
                    thChValue_3_4 = thChValue_3_4.Value,
                    thChValue_4_5 = thChValue_4_5.Value,
                    thDiColor1 = thDiColor1.Value,
                    thDiColor2 = thDiColor2.Value,
                    thDiColor3 = thDiColor3.Value,
                    thDiColor4 = thDiColor4.Value,
                    thDiColor5 = thDiColor5.Value,
                    thDiValue_1_2 = thDiValue_1_2.Value,
                    thDiValue_2_3 = thDiValue_2_3.Value,
                    thDiValue_3_4 = thDiValue_3_4.Value,
                    thDiValue_4_5 = thDiValue_4_5.Value,
                };
        }

    }
}
