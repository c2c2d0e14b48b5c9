/*
 * Builds DrillDBSettings from form inputs and hands them to DrilldownSettingsManager, either to
 * test them or to save them. Both methods return that manager's string result unchanged.
 */
using eXPorter2Worker.reportExport;

namespace eXPorter2WebApplication.controls
{
    internal class DrillConfFVM
    {
        public bool serverSpecify { get; private set; }
        public DrillDBSettings drillDBSettings { get; private set; }

        public DrillConfFVM(bool useAppDb, bool serverSpecify, string server, string database, bool ntAuth, string username, string password)
        {
            this.serverSpecify = serverSpecify;
            // serverSpecify is kept only on this object. It is not passed into DrillDBSettings, so
            // Test and Save never see it.
            this.drillDBSettings = new DrillDBSettings(useAppDb, server, database, ntAuth, username, password);
        }

        public string Test(bool testTableCreationAsWell)
        {
            return DrilldownSettingsManager.TestSettings(this.drillDBSettings, testTableCreationAsWell);
        }

        public string Save()
        {
            return DrilldownSettingsManager.SaveSettings(this.drillDBSettings);
        }
    }
}
