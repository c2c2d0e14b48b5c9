/*
 * Holds a dictionary column description that only the constructor sets.
 */
namespace eXPorter2Logic.relations
{
    public class ReportColumn
    {
        public string dictColumnDesc { get; private set; }

        public ReportColumn(string dictColumnDesc)
        {
            this.dictColumnDesc = dictColumnDesc;
        }
    }
}
