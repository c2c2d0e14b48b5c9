using System.Collections.Generic;

namespace eXPorter2Driver
{
    /// <summary>
    /// Ingres reached through an ODBC DSN; its SQL limits rows with SELECT FIRST n as Firebird does.
    /// </summary>
    public class IngresDB : FireBirdDB
    {
        public override string DriverName { get { return "Ingres"; } }

        public override List<string> Keywords { get { return new List<string> { "ingres" }; } }
    }
}
