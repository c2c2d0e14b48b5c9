/*
 * Holds a dictName together with an original and a new table schema name. The constructor sets all
 * three values, and the private setters keep them read-only to other classes.
 */
using EPC = eXPorter2Common;
using EPCO = eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    class ImportDictSchema
    {
        public string dictName { get; private set; }
        public string tableSchemaOrg { get; private set; }
        public string tableSchemaNew { get; private set; }

        public ImportDictSchema(string dictName, string tableSchemaOrg, string tableSchemaNew)
        {
            this.dictName = dictName;
            this.tableSchemaOrg = tableSchemaOrg;
            this.tableSchemaNew = tableSchemaNew;
        }
    }
}
