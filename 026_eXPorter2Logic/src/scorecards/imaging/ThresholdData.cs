/*
 * Collects the five band colours, four band boundaries and the measured value for a KPI
 * speedometer from the result's first threshold configuration. Progress uses the change settings
 * and the Change value. Normal and Innovation use the difference settings, with Normal reading
 * Difference and Innovation reading DifferenceSmooth.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Drawing;
using System.Linq;

namespace eXPorter2Logic.scorecards.imaging
{
    class ThresholdData
    {
        public Color color1, color2, color3, color4, color5;
        /// <summary>
        /// Each value_a_b is the boundary between band a and band b.
        /// </summary>
        public decimal value_1_2, value_2_3, value_3_4, value_4_5;
        public decimal? value;

        public ThresholdData(KpiResult kpiResult, ESpeedoType speedoType)
        {
            // First throws if the result has no threshold configuration.
            var thrConf = kpiResult.KpiResultThresholdConfs.First();

            if (speedoType == ESpeedoType.Progress)
            {
                // The stored number is taken as a packed 32-bit ARGB value, so its top byte
                // becomes the alpha; the cast fails if the colour is unset.
                color1 = Color.FromArgb((int)thrConf.T1ChangeColor);
                color2 = Color.FromArgb((int)thrConf.T2ChangeColor);
                color3 = Color.FromArgb((int)thrConf.T3ChangeColor);
                color4 = Color.FromArgb((int)thrConf.T4ChangeColor);
                color5 = Color.FromArgb((int)thrConf.T5ChangeColor);
                // Value throws when a boundary is unset, so every boundary must be configured for
                // the chosen type.
                value_1_2 = thrConf.T12ChangeValue.Value;
                value_2_3 = thrConf.T23ChangeValue.Value;
                value_3_4 = thrConf.T34ChangeValue.Value;
                value_4_5 = thrConf.T45ChangeValue.Value;
                value = kpiResult.Change;
            }
            else if (speedoType == ESpeedoType.Normal || speedoType == ESpeedoType.Innovation)
            {
                color1 = Color.FromArgb((int)thrConf.T1DiffColor);
                color2 = Color.FromArgb((int)thrConf.T2DiffColor);
                color3 = Color.FromArgb((int)thrConf.T3DiffColor);
                color4 = Color.FromArgb((int)thrConf.T4DiffColor);
                color5 = Color.FromArgb((int)thrConf.T5DiffColor);
                value_1_2 = thrConf.T12DiffValue.Value;
                value_2_3 = thrConf.T23DiffValue.Value;
                value_3_4 = thrConf.T34DiffValue.Value;
                value_4_5 = thrConf.T45DiffValue.Value;

                // Both types share colours and boundaries and differ only in which difference is
                // measured.
                if (speedoType == ESpeedoType.Normal)
                    value = kpiResult.Difference;
                else
                    value = kpiResult.DifferenceSmooth;
            }
            else
                throw new Exception("Unknown ESpeedoType value.");
        }
    }
}
