using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic
{
    /// <summary>
    /// Dashboard types, kept in the repository's DashType table.
    /// </summary>
    public class CManagerDashTypes
    {
        /// <summary>
        /// Adds the type unless one of that name exists, then clears the buffered type list.
        /// </summary>
        public static EAddDashTypeResult AddDashType(string name)
        {
            using (biDataContext db = new biDataContext(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString()))
            {
                if (db.DashTypes.Any(t => t.DashTypeName == name))
                    return EAddDashTypeResult.NameTaken;
                db.DashTypes.InsertOnSubmit(new DashType { DashTypeName = name });
                db.SubmitChanges();
            }
            CDashboardBuffer.DashTypes.Clear();
            return EAddDashTypeResult.OK;
        }
    }
}
