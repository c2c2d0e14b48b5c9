using System.Drawing;

namespace eXPorter2Common
{
    /// <summary>
    /// Threshold form data of a KPI: five colours and four boundaries for changes (thCh...) and
    /// for differences (thDi...).
    /// </summary>
    public class KpiEditThresholdsDefFVM
    {
        public Color thChColor1, thChColor2, thChColor3, thChColor4, thChColor5;
        public decimal thChValue_1_2, thChValue_2_3, thChValue_3_4, thChValue_4_5;
        public Color thDiColor1, thDiColor2, thDiColor3, thDiColor4, thDiColor5;
        public decimal thDiValue_1_2, thDiValue_2_3, thDiValue_3_4, thDiValue_4_5;
    }
}
