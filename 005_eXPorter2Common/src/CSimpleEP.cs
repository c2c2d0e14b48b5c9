/*
 * Holds an EP name, its dictionary name and a report id as three public fields set by the
 * constructor.
 */
namespace eXPorter2Common
{
    public class CSimpleEP
    {
        public string epName;
        public string dictName;
        public int idReport;

        public CSimpleEP(string epName, string dictName, int idReport)
        {
            this.epName = epName;
            this.dictName = dictName;
            this.idReport = idReport;
        }
    }
}
