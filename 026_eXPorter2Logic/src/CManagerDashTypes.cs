using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;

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

        /// <summary>
        /// All dashboard types, read from the repository once and then served from the buffer.
        /// </summary>
        public static ds1.DashTypeDataTable GetDashTypes()
        {
            ds1.DashTypeDataTable dt = CDashboardBuffer.DashTypes.GetFromBuffer(0);
            if (dt == null)
            {
                dt = new ds1.DashTypeDataTable();
                using (biDataContext db = new biDataContext(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString()))
                {
                    foreach (string name in db.DashTypes.Select(t => t.DashTypeName))
                        dt.Rows.Add(name);
                }
                CDashboardBuffer.DashTypes.AddToBuffer(dt, 0);
            }
            return dt;
        }

        /// <summary>
        /// Renames the type and the dashboards of that type, unless the new name is taken by
        /// another type.
        /// </summary>
        public static EUpdateDashTypeResult UpdateDashType(string oldName, string newName)
        {
            using (biDataContext db = new biDataContext(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString()))
            {
                if (oldName != newName && db.DashTypes.Any(t => t.DashTypeName == newName))
                    return EUpdateDashTypeResult.NameTaken;
                db.ExecuteCommand("UPDATE DashType SET DashTypeName = {0} WHERE DashTypeName = {1}", newName, oldName);
                db.ExecuteCommand("UPDATE Dashboard SET DashTypeName = {0} WHERE DashTypeName = {1}", newName, oldName);
            }
            ClearBuffers();
            return EUpdateDashTypeResult.OK;
        }

        /// <summary>
        /// Deletes the type; its dashboards are left without a type.
        /// </summary>
        public static void DeleteDashType(string name)
        {
            using (biDataContext db = new biDataContext(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString()))
            {
                db.ExecuteCommand("UPDATE Dashboard SET DashTypeName = NULL WHERE DashTypeName = {0}", name);
                db.ExecuteCommand("DELETE FROM DashType WHERE DashTypeName = {0}", name);
            }
            ClearBuffers();
        }

        private static void ClearBuffers()
        {
            CDashboardBuffer.DashTypes.Clear();
            CDashboardBuffer.ViewDashboardList.Clear();
            CDashboardBuffer.ViewWholeDashboardList.Clear();
        }
    }
}
