// Stand-in for SQL Server used only on this platform: entry point, settings and PostgreSQL database handling.
using System.Net;
using System.Net.Sockets;
using Npgsql;

namespace SqlServerStandIn;

sealed class Settings
{
    public int Port = 1433; public string User = "exporter", Password = "exporter", ServerName = "STANDIN";
    public string PgHost = "127.0.0.1", PgUser = "postgres", PgPassword = "postgres"; public int PgPort = 5432;

    /// <summary>Defaults, then KEY=VALUE lines of the settings file, then SQLSTANDIN_KEY environment variables.</summary>
    public static Settings Load(string file)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (file != null && File.Exists(file))
            foreach (var line in File.ReadAllLines(file))
                if (line.Contains('=') && !line.TrimStart().StartsWith('#')) d[line[..line.IndexOf('=')].Trim()] = line[(line.IndexOf('=') + 1)..].Trim();
        foreach (System.Collections.DictionaryEntry e in Environment.GetEnvironmentVariables())
            if (((string)e.Key).StartsWith("SQLSTANDIN_")) d[((string)e.Key)[11..]] = (string)e.Value;
        var s = new Settings();
        string Get(string k, string def) => d.TryGetValue(k, out var v) ? v : def;
        s.Port = int.Parse(Get("PORT", "1433")); s.User = Get("USER", s.User); s.Password = Get("PASSWORD", s.Password);
        s.PgHost = Get("PGHOST", s.PgHost); s.PgPort = int.Parse(Get("PGPORT", "5432"));
        s.PgUser = Get("PGUSER", s.PgUser); s.PgPassword = Get("PGPASSWORD", s.PgPassword);
        return s;
    }
}

static class Program
{
    static Settings _cfg;
    static readonly HashSet<string> Ready = new();

    public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
    public static void Log(string s) => Console.Error.WriteLine(DateTime.Now.ToString("s") + " " + s);

    static void Main(string[] args)
    {
        _cfg = Settings.Load(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "standin.settings"));
        if (!DatabaseExists("master")) CreateDatabase("master", "master", _cfg.User);
        var l = new TcpListener(IPAddress.Loopback, _cfg.Port);
        l.Start();
        Log($"SQL Server stand-in listening on 127.0.0.1:{_cfg.Port}, PostgreSQL {_cfg.PgHost}:{_cfg.PgPort}");
        while (true)
        {
            var c = l.AcceptTcpClient(); c.NoDelay = true;
            new Thread(() => { using (c) new Session(c.GetStream(), _cfg).Run(); }) { IsBackground = true }.Start();
        }
    }

    static string ConnString(string db, string app = "sqlstandin") =>
        $"Host={_cfg.PgHost};Port={_cfg.PgPort};Username={_cfg.PgUser};Password={_cfg.PgPassword};Database={db};Search Path=public,sys;Application Name={app};Include Error Detail=true;Timeout=30";

    public static object Scalar(NpgsqlConnection c, string sql)
    {
        using var cmd = new NpgsqlCommand(sql, c); var r = cmd.ExecuteScalar(); return r is DBNull ? null : r;
    }

    static NpgsqlConnection Admin() { var c = new NpgsqlConnection(ConnString("postgres", "sqlstandin-admin")); c.Open(); return c; }

    public static bool DatabaseExists(string pgName)
    {
        using var c = Admin();
        using var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = pgName });
        return cmd.ExecuteScalar() != null;
    }

    public static void CreateDatabase(string pgName, string name, string owner)
    {
        using var c = Admin();
        new NpgsqlCommand($"CREATE DATABASE {Translator.Q(pgName)}", c).ExecuteNonQuery();
        new NpgsqlCommand($"COMMENT ON DATABASE {Translator.Q(pgName)} IS {Translator.Lit(name + "|" + owner)}", c).ExecuteNonQuery();
    }

    public static void DropDatabase(string pgName)
    {
        NpgsqlConnection.ClearAllPools();
        lock (Ready) Ready.Remove(pgName);
        using var c = Admin();
        new NpgsqlCommand($"DROP DATABASE IF EXISTS {Translator.Q(pgName)} WITH (FORCE)", c).ExecuteNonQuery();
    }

    /// <summary>The password of a login made by CREATE LOGIN (kept in master), "" for a Windows login, null when there is none.</summary>
    public static string LoginPassword(string name)
    {
        using var c = Open("master");
        using var cmd = new NpgsqlCommand("SELECT coalesce(password, '') FROM sys.server_logins WHERE name = $1::citext", c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        return cmd.ExecuteScalar() as string;
    }

    /// <summary>CREATE LOGIN (password null: FROM WINDOWS) and ALTER LOGIN ... WITH PASSWORD.</summary>
    public static void SetLogin(string name, string password, bool create)
    {
        using var c = Open("master");
        using var cmd = new NpgsqlCommand(create ? "INSERT INTO sys.server_logins (name, password) VALUES ($1, $2)" : "UPDATE sys.server_logins SET password = $2 WHERE name = $1::citext", c);
        cmd.Parameters.Add(new NpgsqlParameter { Value = name });
        cmd.Parameters.Add(new NpgsqlParameter { Value = (object)password ?? DBNull.Value });
        cmd.ExecuteNonQuery();
    }

    /// <summary>Opens a connection to the database, installing the catalog emulation on first use.</summary>
    public static NpgsqlConnection Open(string pgName)
    {
        bool fresh = false;
        lock (Ready)
            if (!Ready.Contains(pgName))
            {
                using (var b = new NpgsqlConnection(ConnString(pgName, "sqlstandin-bootstrap")))
                {
                    b.Open();
                    if (Scalar(b, "SELECT to_regproc('sys.standin_v" + Catalog.Version + "')::text") == null)
                        new NpgsqlCommand(Catalog.Sql, b).ExecuteNonQuery();
                }
                Ready.Add(pgName); fresh = true;
            }
        var c = new NpgsqlConnection(ConnString(pgName)); c.Open();
        if (fresh) c.ReloadTypes(); // a recreated database has new type OIDs (citext)
        return c;
    }
}
