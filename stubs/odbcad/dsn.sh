#!/usr/bin/env bash
# Stand-in for the Windows ODBC Data Source Administrator, used only on this platform (not product code):
# adds, lists or removes a System DSN. Windows keeps System DSNs in the registry, where the application
# reads them (CManagerDSN: HKLM\SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources names each DSN and its driver,
# HKLM\SOFTWARE\ODBC\ODBC.INI\<DSN> holds its settings); unixODBC, through which the ODBC drivers connect
# by DSN name, keeps them in /etc/odbc.ini. The DSN is entered in both: Mono's registry emulation and
# odbc.ini.
# Usage: dsn.sh add NAME "ODBC DRIVER" KEY=VALUE...   e.g.
#          dsn.sh add sample "PostgreSQL Unicode" Servername=127.0.0.1 Port=5432 Database=exporter2_sample
#          dsn.sh add shop "MariaDB Unicode" SERVER=127.0.0.1 PORT=3306 DATABASE=exporter2_test
#        dsn.sh remove NAME  |  dsn.sh list
set -euo pipefail
KEY='SOFTWARE\ODBC\ODBC.INI'
case "${1:-}" in
  add)
    [ $# -ge 3 ] || { echo "usage: $0 add NAME \"ODBC DRIVER\" KEY=VALUE..." >&2; exit 2; }
    name="$2" driver="$3"; shift 3
    odbcinst -q -d -n "$driver" >/dev/null 2>&1 || { echo "no ODBC driver named '$driver' (odbcinst -q -d lists them)" >&2; exit 1; }
    ini="$(mktemp)"; { echo "[$name]"; echo "Driver=$driver"; for kv in "$@"; do echo "$kv"; done; } >"$ini"
    odbcinst -u -s -l -n "$name" >/dev/null 2>&1 || true
    odbcinst -i -s -l -f "$ini" >/dev/null; rm -f "$ini"
    export D_KEY="$KEY" D_NAME="$name" D_DRIVER="$driver" D_VALUES="$(printf '%s\n' "$@")"
    csharp -e 'var e = System.Environment.GetEnvironmentVariables(); string k = (string)e["D_KEY"], n = (string)e["D_NAME"];
      var hklm = Microsoft.Win32.Registry.LocalMachine;
      var list = hklm.CreateSubKey(k + @"\ODBC Data Sources"); list.SetValue(n, (string)e["D_DRIVER"]); list.Close();
      hklm.DeleteSubKeyTree(k + @"\" + n, false);
      var dsn = hklm.CreateSubKey(k + @"\" + n); dsn.SetValue("Driver", (string)e["D_DRIVER"]);
      foreach (var kv in ((string)e["D_VALUES"]).Split(new[] { (char)10 }, System.StringSplitOptions.RemoveEmptyEntries)) {
        int i = kv.IndexOf((char)61); if (i > 0) dsn.SetValue(kv.Substring(0, i), kv.Substring(i + 1)); }
      dsn.Close();'
    echo "System DSN $name ($driver) added" ;;
  remove)
    [ $# -eq 2 ] || { echo "usage: $0 remove NAME" >&2; exit 2; }
    odbcinst -u -s -l -n "$2" >/dev/null 2>&1 || true
    export D_KEY="$KEY" D_NAME="$2"
    csharp -e 'var e = System.Environment.GetEnvironmentVariables(); string k = (string)e["D_KEY"], n = (string)e["D_NAME"];
      var hklm = Microsoft.Win32.Registry.LocalMachine; hklm.DeleteSubKeyTree(k + @"\" + n, false);
      var list = hklm.OpenSubKey(k + @"\ODBC Data Sources", true); if (list != null) { list.DeleteValue(n, false); list.Close(); }'
    echo "System DSN $2 removed" ;;
  list)
    export D_KEY="$KEY"
    csharp -e 'var list = Microsoft.Win32.Registry.LocalMachine.OpenSubKey((string)System.Environment.GetEnvironmentVariables()["D_KEY"] + @"\ODBC Data Sources");
      if (list != null) foreach (var n in list.GetValueNames()) System.Console.WriteLine(n + "\t" + list.GetValue(n));' ;;
  *) echo "usage: $0 add NAME \"ODBC DRIVER\" KEY=VALUE... | remove NAME | list" >&2; exit 2 ;;
esac
