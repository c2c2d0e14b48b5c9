// Stand-in for SQL Server used only on this platform: one client connection (login, batches, RPC, transactions).
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number; public byte Class;
    public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}

sealed class Var { public Col Col; public object Value; public bool Output; public string Name; }

sealed class Session
{
    readonly TdsConnection _w; readonly Settings _cfg;
    string _db = "master", _loginDb = "master", _user;
    NpgsqlConnection _pg;
    int _tranCount; long _tranId; bool _nocount; long _rowcount;
    Dictionary<string, Var> _vars = new();
    bool _proc, _failed;
    static readonly ConcurrentDictionary<(string, uint), Dictionary<int, string[]>> Meta = new();

    public Session(NetworkStream s, Settings cfg) { _w = new TdsConnection(s); _cfg = cfg; }

    public void Run()
    {
        try
        {
            var m = _w.Read();
            if (m.Type == 0x12) { Prelogin(); m = _w.Read(); }
            if (m.Type != 0x10 || !Login(m)) return;
            while (true)
            {
                m = _w.Read();
                if (m.Type == 0x06) { _w.Done(0xFD, TdsConnection.DoneAttn, 0, 0); _w.Flush(); continue; }
                if (m.Reset) ResetConnection(m.KeepTran);
                _failed = false; _vars = new(); _proc = false;
                try
                {
                    switch (m.Type)
                    {
                        case 0x01: m.SkipAllHeaders(); Batch(Encoding.Unicode.GetString(m.Data, m.Pos, m.Data.Length - m.Pos)); break;
                        case 0x03: m.SkipAllHeaders(); Rpc(m); break;
                        case 0x0E: m.SkipAllHeaders(); TransactionManager(m); break;
                        default: throw new SqlError(50000, $"TDS message type {m.Type} is not supported by the stand-in.");
                    }
                }
                catch (SqlError e) { Error(e); _w.Done(0xFD, TdsConnection.DoneError, 0, 0); }
                _w.Flush();
            }
        }
        catch (Exception e) when (e is EndOfStreamException or IOException or SocketException) { }
        catch (Exception e) { Program.Log("session error: " + e); }
        finally { _pg?.Dispose(); }
    }

    // ---- login ----
    void Prelogin()
    {
        byte[] data = { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 10, 50, 0x06, 0x40, 0, 0, 2, 0, 0 };
        _w.Raw(data); _w.Flush();
    }

    bool Login(TdsMessage m)
    {
        var d = m.Data;
        string Str(int at, bool pwd = false)
        {
            int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2) * 2;
            var b = new byte[len]; Array.Copy(d, off, b, 0, len);
            if (pwd) for (int i = 0; i < len; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }
        int packet = BitConverter.ToInt32(d, 8);
        _user = Str(40); var pwd = Str(44, true); var db = Str(68);
        if ((d[25] & 0x80) != 0 ? !Integrated(d[BitConverter.ToUInt16(d, 78)..(BitConverter.ToUInt16(d, 78) + BitConverter.ToUInt16(d, 80))])
            : string.Equals(_user, _cfg.User, StringComparison.OrdinalIgnoreCase) ? pwd != _cfg.Password : Program.LoginPassword(_user) is not string p || p.Length == 0 || p != pwd)
        {
            Error(new SqlError(18456, $"Login failed for user '{_user}'.", 14));
            _w.Done(0xFD, TdsConnection.DoneError, 0, 0); _w.Flush(); return false;
        }
        try { _loginDb = db.Length > 0 ? db : "master"; Use(_loginDb, true); }
        catch (Exception e) when (e is not IOException)
        {
            if (e is not SqlError) Program.Log("login: " + e);
            Error(new SqlError(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11));
            Error(new SqlError(18456, $"Login failed for user '{_user}'.", 14));
            _w.Done(0xFD, TdsConnection.DoneError, 0, 0); _w.Flush(); return false;
        }
        if (packet >= 512 && packet <= 32767) _w.PacketSize = packet;
        _w.EnvChangeBytes(7, TdsConnection.Collation, Array.Empty<byte>());
        const string prog = "Microsoft SQL Server";
        _w.U8(0xAD); _w.U16(1 + 4 + 1 + prog.Length * 2 + 4); _w.U8(1); _w.Raw(new byte[] { 0x74, 0, 0, 4 });
        _w.BVarChar(prog); _w.Raw(new byte[] { 10, 50, 0x06, 0x40 });
        _w.EnvChange(4, _w.PacketSize.ToString(), _w.PacketSize.ToString());
        _w.Done(0xFD, 0, 0, 0); _w.Flush();
        return true;
    }

    /// <summary>Windows authentication: the client's SSPI (SPNEGO/Kerberos) tokens, checked against the stand-in's keytab.</summary>
    bool Integrated(byte[] token)
    {
        using var auth = new System.Net.Security.NegotiateAuthentication(new System.Net.Security.NegotiateAuthenticationServerOptions());
        var reply = auth.GetOutgoingBlob(token, out var st);
        while (st == System.Net.Security.NegotiateAuthenticationStatusCode.ContinueNeeded)
        {
            _w.U8(0xED); _w.U16(reply.Length); _w.Raw(reply); _w.Flush();
            reply = auth.GetOutgoingBlob(_w.Read().Data, out st);
        }
        if (st != System.Net.Security.NegotiateAuthenticationStatusCode.Completed) { Program.Log("integrated login: " + st); return false; }
        _user = auth.RemoteIdentity.Name.Split('@')[0]; // the user's name, as the Windows login DOMAIN\user would give it
        return true;
    }

    void ResetConnection(bool keepTran)
    {
        if (_tranCount > 0 && !keepTran) { try { Pg("ROLLBACK"); } catch { } _tranCount = 0; }
        _nocount = false;
        if (!string.Equals(_db, _loginDb, StringComparison.OrdinalIgnoreCase) && _tranCount == 0) Use(_loginDb, false);
    }

    // ---- databases ----
    public static string PgDb(string name) => name.ToLowerInvariant();

    void Use(string name, bool login)
    {
        if (_tranCount > 0 && _pg != null) throw new SqlError(226, "USE statement not allowed within multi-statement transaction.");
        if (!Program.DatabaseExists(PgDb(name))) throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        var old = _db; _pg?.Dispose();
        _pg = Program.Open(PgDb(name));
        _db = Program.Scalar(_pg, "SELECT sys.db_name()") as string ?? name;
        using (var c = new NpgsqlCommand($"SELECT set_config('standin.login', {Translator.Lit(_user)}, false), set_config('standin.user', {Translator.Lit(_cfg.User)}, false)", _pg)) c.ExecuteNonQuery();
        _w.EnvChange(1, _db, old);
        _w.Message(false, 5701, 2, 0, $"Changed database context to '{_db}'.", _cfg.ServerName);
    }

    // ---- transactions ----
    byte[] TranBytes => BitConverter.GetBytes(_tranId);

    void Begin()
    {
        if (_tranCount++ > 0) return;
        Pg("BEGIN"); _tranId++;
        _w.EnvChangeBytes(8, TranBytes, Array.Empty<byte>());
    }

    void Commit()
    {
        if (_tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--_tranCount > 0) return;
        Pg("COMMIT"); _w.EnvChangeBytes(9, Array.Empty<byte>(), TranBytes);
    }

    void Rollback()
    {
        if (_tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        _tranCount = 0; Pg("ROLLBACK"); _w.EnvChangeBytes(10, Array.Empty<byte>(), TranBytes);
    }

    void TransactionManager(TdsMessage m)
    {
        var req = m.U16();
        if (Program.Trace) Program.Log($"tm request {req}: {BitConverter.ToString(m.Data, m.Pos)} trancount {_tranCount}");
        switch (req)
        {
            case 5: Begin(); break;
            case 7: m.BVarChar(); var fc = m.Pos < m.Data.Length ? m.U8() : 0; Commit(); if ((fc & 1) != 0) Begin(); break;
            case 8: m.BVarChar(); var fr = m.Pos < m.Data.Length ? m.U8() : 0; Rollback(); if ((fr & 1) != 0) Begin(); break;
            case 9: Pg("SAVEPOINT " + Translator.Q("sv_" + m.BVarChar())); break;
            default: throw new SqlError(8509, "Distributed transactions are not supported by the stand-in.");
        }
        _w.Done(0xFD, 0, 0, 0);
    }

    void Pg(string sql) { using var c = new NpgsqlCommand(sql, _pg); c.ExecuteNonQuery(); }

    // ---- requests ----
    void Rpc(TdsMessage m)
    {
        int len = m.U16();
        string name = len == 0xFFFF ? (m.U16() == 10 ? "sp_executesql" : "sp_unsupported") : m.Ucs2(len);
        m.U16();
        var ps = new List<Var>();
        while (m.Pos < m.Data.Length && m.Data[m.Pos] != 0xFF && m.Data[m.Pos] != 0x80)
        {
            var v = new Var { Name = m.BVarChar(), Col = new Col() };
            v.Output = (m.U8() & 1) != 0;
            v.Value = Col.ReadParam(m, v.Col);
            ps.Add(v);
        }
        _proc = true;
        var proc = name.ToLowerInvariant().Replace("[", "").Replace("]", "");
        if (proc.EndsWith("sp_executesql"))
        {
            foreach (var p in ps.Skip(2)) _vars[p.Name.ToLowerInvariant()] = p;
            Batch(ps[0].Value as string ?? "", true);
        }
        else
        {
            try { RunProc(name, ps.Select(p => (p.Name, p)).ToList()); }
            catch (Exception e) when (e is not IOException) { Error(e as SqlError ?? new SqlError(50000, e.Message)); }
            foreach (var p in ps) _vars[p.Name.ToLowerInvariant()] = p;
            Finish(true);
        }
    }

    void Batch(string sql, bool proc = false)
    {
        var parser = new TSql150Parser(true);
        var script = parser.Parse(new StringReader(sql), out var errors) as TSqlScript;
        if (errors.Count > 0) Error(new SqlError(102, errors[0].Message));
        else
        {
            var queue = script.Batches.SelectMany(b => b.Statements).ToList();
            try { foreach (var s in queue) if (!Exec(s)) break; }
            catch (Exception e) when (e is not IOException) { Error(e as SqlError ?? new SqlError(50000, e.Message)); }
        }
        Finish(proc);
    }

    void Finish(bool proc)
    {
        int st = _failed ? TdsConnection.DoneError : 0;
        if (!proc) { _w.Done(0xFD, st, 0, 0); return; }
        _w.U8(0x79); _w.I32(_failed ? -6 : 0);
        int ord = 0;
        foreach (var v in _vars.Values.Where(v => v.Output))
        {
            _w.U8(0xAC); _w.U16(ord++); _w.BVarChar(v.Name); _w.U8(1); _w.I32(0); _w.U16(1);
            v.Col.WriteTypeInfo(_w); v.Col.WriteValue(_w, v.Value);
        }
        _w.Done(0xFE, st, 0xE0, 0);
    }

    void Error(SqlError e)
    {
        if (Program.Trace) Program.Log($"error {e.Number}: {e.Message}");
        _failed = true;
        _w.Message(true, e.Number, 1, e.Class, e.Message, _cfg.ServerName);
    }

    void Done(int curCmd, long rows, bool count)
    {
        _rowcount = rows;
        _w.Done((byte)(_proc ? 0xFF : 0xFD), TdsConnection.DoneMore | (count && !_nocount ? TdsConnection.DoneCount : 0), curCmd, rows);
    }

    /// <summary>Executes one statement; false stops the batch.</summary>
    bool Exec(TSqlStatement s)
    {
        switch (s)
        {
            case UseStatement u: Use(u.DatabaseName.Value, false); return true;
            case CreateDatabaseStatement c: CreateDatabase(c.DatabaseName.Value); Done(0, 0, false); return true;
            case DropDatabaseStatement dd:
                foreach (var n in dd.Databases) Program.DropDatabase(PgDb(n.Value));
                Done(0, 0, false); return true;
            case PredicateSetStatement p:
                if ((p.Options & SetOptions.NoCount) != 0) _nocount = p.IsOn;
                return true;
            case SetIdentityInsertStatement si:
                if (!si.IsOn) Scalar("SELECT sys.sync_identity(" + Translator.Lit(Translator.Name(si.Table)) + ")", null);
                return true;
            case CreateLoginStatement cl:
                if (LoginExists(cl.Name.Value)) throw new SqlError(15025, $"The server principal '{cl.Name.Value}' already exists.");
                Program.SetLogin(cl.Name.Value, (cl.Source as PasswordCreateLoginSource)?.Password?.Value, true);
                return true;
            case AlterLoginOptionsStatement al when al.Options.OfType<PasswordAlterPrincipalOption>().FirstOrDefault() is { } pw:
                if (!LoginExists(al.Name.Value)) throw new SqlError(15151, $"Cannot alter the login '{al.Name.Value}', because it does not exist or you do not have permission.");
                if (Program.LoginPassword(al.Name.Value) != null) Program.SetLogin(al.Name.Value, pw.Password.Value, false);
                return true;
            case SetCommandStatement: case SetTransactionIsolationLevelStatement: case SetOnOffStatement:
            case AlterLoginStatement: case CreateUserStatement: case DropUserStatement: case GrantStatement:
            case AlterTableConstraintModificationStatement:
                return true;
            case BeginTransactionStatement: Begin(); return true;
            case CommitTransactionStatement: Commit(); return true;
            case RollbackTransactionStatement: Rollback(); return true;
            case IfStatement i:
                {
                    var translator = new Translator(i.Predicate, false);
                    var ok = Convert.ToInt32(Scalar("SELECT CASE WHEN " + translator.Emit(i.Predicate) + " THEN 1 ELSE 0 END", translator)) == 1;
                    var next = ok ? i.ThenStatement : i.ElseStatement;
                    return next == null || Exec(next);
                }
            case BeginEndBlockStatement b:
                foreach (var st in b.StatementList.Statements) if (!Exec(st)) return false;
                return true;
            case DeclareVariableStatement d:
                foreach (var e in d.Declarations)
                {
                    var v = new Var { Name = e.VariableName.Value.ToLowerInvariant(), Col = ColOf(e.DataType) };
                    if (e.Value != null) { var translator = new Translator(e.Value, false); v.Value = Scalar("SELECT " + translator.Emit(e.Value), translator); }
                    _vars[v.Name] = v;
                }
                return true;
            case SetVariableStatement sv:
                {
                    var translator = new Translator(sv.Expression, false);
                    Lookup(sv.Variable.Name).Value = Scalar("SELECT " + translator.Emit(sv.Expression), translator);
                    return true;
                }
            case PrintStatement pr:
                {
                    var translator = new Translator(pr.Expression, false);
                    _w.Message(false, 0, 1, 0, Convert.ToString(Scalar("SELECT " + translator.Emit(pr.Expression), translator)), _cfg.ServerName);
                    return true;
                }
            case RaiseErrorStatement re: // severity up to 10 is an informational message (the drilldown's missing-table check), above it an error
                {
                    var translator = new Translator(re.FirstParameter, false);
                    var text = Convert.ToString(Scalar("SELECT " + translator.Emit(re.FirstParameter), translator));
                    var sx = new Translator(re.SecondParameter, false);
                    var cls = Convert.ToInt32(Scalar("SELECT " + sx.Emit(re.SecondParameter), sx));
                    if (cls > 10) throw new SqlError(50000, text, (byte)Math.Min(cls, 18));
                    _w.Message(false, 50000, 1, (byte)cls, text, _cfg.ServerName);
                    return true;
                }
            case ReturnStatement: return false;
            case ExecuteStatement ex: SystemProc(ex); return true;
            case CreateProcedureStatement or AlterProcedureStatement:
                {
                    var pn = ((ProcedureStatementBody)s).ProcedureReference.Name.BaseIdentifier.Value;
                    var text = string.Concat(s.ScriptTokenStream.Skip(s.FirstTokenIndex).Take(s.LastTokenIndex - s.FirstTokenIndex + 1).Select(t => t.Text));
                    var translator = new Translator(s, false); translator.Vars.Add("@name"); translator.Vars.Add("@def");
                    _vars["@name"] = new Var { Col = new Col { Kind = ColKind.NVarChar }, Value = pn }; _vars["@def"] = new Var { Col = new Col { Kind = ColKind.NVarChar }, Value = text };
                    Scalar(s is CreateProcedureStatement ? "INSERT INTO sys.modules (name, type, definition) VALUES ($1, 'P ', $2)" : "UPDATE sys.modules SET definition = $2 WHERE name = $1", translator);
                    Done(0, 0, false); return true;
                }
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects) { var translator = new Translator(dp, false); translator.Vars.Add("@name"); _vars["@name"] = new Var { Col = new Col { Kind = ColKind.NVarChar }, Value = o.BaseIdentifier.Value }; Scalar("DELETE FROM sys.modules WHERE name = $1", translator); }
                Done(0, 0, false); return true;
            case CreateFunctionStatement cf when cf.ReturnType is ScalarFunctionReturnType rt && SingleReturn(cf.StatementList) is ReturnStatement rs:
                {
                    var translator = new Translator(rs.Expression, false);
                    foreach (var p in cf.Parameters) translator.Vars.Add(p.VariableName.Value.ToLowerInvariant());
                    var args = string.Join(", ", cf.Parameters.Select(p => Translator.PgType(p.DataType)));
                    var body = translator.Emit(rs.Expression);
                    Scalar($"CREATE FUNCTION public.{Translator.Q(cf.Name.BaseIdentifier.Value)}({args}) RETURNS {Translator.PgType(rt.DataType)} LANGUAGE sql STABLE AS {Translator.Lit("SELECT " + body)}", null);
                    Done(0, 0, false); return true;
                }
            default: RunStatement(s); return true;
        }
    }

    /// <summary>The few system procedures the project calls, answered from the stand-in's own state.</summary>
    void SystemProc(ExecuteStatement ex)
    {
        var pr = ex.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
        var name = pr?.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier?.Value ?? "";
        var args = pr?.Parameters.Select(p => (p.ParameterValue as Literal)?.Value).ToList() ?? new();
        Col S(string n) => new Col { Name = n, Kind = ColKind.NVarChar, Len = 128 };
        switch (name.ToLowerInvariant())
        {
            case "sp_addrolemember": case "sp_droprolemember": Done(0, 0, false); return;
            case "xp_instance_regread" when args.Count > 2 && args[2].Equals("LoginMode", StringComparison.OrdinalIgnoreCase):
                SendRows(new() { S("Value"), new Col { Name = "Data", Kind = ColKind.Int } }, new() { new object[] { "LoginMode", 2 } }); return; // SQL logins accepted
            case "sp_helplogins":
                {
                    var login = args.FirstOrDefault() ?? _user;
                    if (!LoginExists(login)) throw new SqlError(15007, $"'{login}' is not a valid login or you do not have permission.");
                    var dbs = new List<object[]>();
                    using (var c = new NpgsqlCommand("SELECT name::text, owner_sid::text FROM sys.databases ORDER BY 1", _pg))
                    using (var r = c.ExecuteReader())
                        while (r.Read()) if (!r.IsDBNull(1) && r.GetString(1).Equals(login, StringComparison.OrdinalIgnoreCase)) dbs.Add(new object[] { login, r.GetString(0), "dbo", "User" });
                    SendRows(new() { S("LoginName"), S("SID"), S("DefDBName"), S("DefLangName"), S("AUser"), S("ARemote") },
                        new() { new object[] { login, null, "master", "us_english", dbs.Count > 0 ? "yes" : "no", "no" } });
                    SendRows(new() { S("LoginName"), S("DBName"), S("UserName"), S("UserOrAlias") }, dbs);
                    return;
                }
            case "sp_executesql": // a statement with its own parameters, run as one more batch of this one
                {
                    var given = pr.Parameters.Select(p => (p.Variable?.Name.ToLowerInvariant(), ArgOf(p.ParameterValue))).ToList();
                    var script = new TSql150Parser(true).Parse(new StringReader(given[0].Item2.Value as string ?? ""), out var errors) as TSqlScript;
                    if (errors.Count > 0) throw new SqlError(102, errors[0].Message);
                    var saved = _vars;
                    _vars = given.Skip(2).Where(g => g.Item1 != null).ToDictionary(g => g.Item1, g => g.Item2);
                    try { foreach (var st in script.Batches.SelectMany(b => b.Statements)) if (!Exec(st)) break; }
                    finally { _vars = saved; }
                    return;
                }
            default:
                {
                    var given = new List<(string, Var)>();
                    foreach (var p in pr.Parameters)
                    {
                        var v = p.ParameterValue is VariableReference vr ? Lookup(vr.Name) : null;
                        if (v == null) { var translator = new Translator(p.ParameterValue, false); v = VarOf(Scalar("SELECT " + translator.Emit(p.ParameterValue), translator)); }
                        given.Add((p.Variable?.Name, v));
                    }
                    RunProc(name, given); return;
                }
        }
    }

    Var ArgOf(ScalarExpression e)
    {
        if (e is VariableReference vr) return Lookup(vr.Name);
        var translator = new Translator(e, false); return VarOf(Scalar("SELECT " + translator.Emit(e), translator));
    }

    /// <summary>The configured login, the one of this session, or one made by CREATE LOGIN.</summary>
    bool LoginExists(string name) => name.Equals(_cfg.User, StringComparison.OrdinalIgnoreCase) || name.Equals(_user, StringComparison.OrdinalIgnoreCase) || Program.LoginPassword(name) != null;

    /// <summary>Runs a procedure kept in sys.modules: its T-SQL body is executed here, statement by statement.</summary>
    void RunProc(string name, List<(string Name, Var Value)> given)
    {
        var translator = new Translator(null, false); translator.Vars.Add("@n");
        var saved = _vars;
        _vars = new() { ["@n"] = new Var { Col = new Col { Kind = ColKind.NVarChar }, Value = name.Split('.').Last().Trim('[', ']') } };
        var def = Scalar("SELECT definition FROM sys.modules WHERE name = $1 AND type = 'P '", translator) as string
            ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var script = new TSql150Parser(true).Parse(new StringReader(def), out _) as TSqlScript;
        var cp = (ProcedureStatementBody)script.Batches[0].Statements[0];
        _vars = new();
        for (int i = 0; i < cp.Parameters.Count; i++)
        {
            var p = cp.Parameters[i]; var n = p.VariableName.Value.ToLowerInvariant();
            var g = given.FirstOrDefault(x => x.Name?.ToLowerInvariant() == n).Value ?? (i < given.Count && given[i].Name == null ? given[i].Value : null);
            if (g == null && p.Value == null) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{p.VariableName.Value}', which was not supplied.");
            if (g == null) { var dt = new Translator(p.Value, false); g = new Var { Col = ColOf(p.DataType), Value = Scalar("SELECT " + dt.Emit(p.Value), dt) }; }
            _vars[n] = g;
        }
        try { foreach (var st in cp.StatementList.Statements) if (!Exec(st)) break; }
        finally { _vars = saved; }
    }

    void SendRows(List<Col> cols, List<object[]> rows)
    {
        _w.U8(0x81); _w.U16(cols.Count);
        foreach (var c in cols) { _w.I32(0); _w.U16(c.Identity ? 0x11 : 0x09); c.WriteTypeInfo(_w); _w.BVarChar(c.Name); }
        foreach (var row in rows)
        {
            _w.U8(0xD1);
            for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(_w, row[i]);
            if (_w.Length > 1 << 20) _w.Flush(false);
        }
        Done(0xC1, rows.Count, true);
    }

    static ReturnStatement SingleReturn(StatementList l) => l?.Statements.Count != 1 ? null
        : l.Statements[0] is BeginEndBlockStatement b ? SingleReturn(b.StatementList) : l.Statements[0] as ReturnStatement;

    static Col ColOf(DataTypeReference d)
    {
        var ps = (d as SqlDataTypeReference)?.Parameters ?? new List<Literal>();
        int P(int i, int def) => ps.Count > i && int.TryParse(ps[i].Value, out var x) ? x : def;
        return Col.FromSqlType(d.Name.BaseIdentifier.Value, ps.Count > 0 && ps[0] is MaxLiteral ? -1 : P(0, -1), P(0, 18), P(1, 0));
    }

    Var Lookup(string name) => name.ToLowerInvariant() switch
    {
        "@@rowcount" => new Var { Col = new Col { Kind = ColKind.Int }, Value = (int)_rowcount },
        "@@trancount" => new Var { Col = new Col { Kind = ColKind.Int }, Value = _tranCount },
        "@@error" => new Var { Col = new Col { Kind = ColKind.Int }, Value = 0 },
        _ => _vars.TryGetValue(name.ToLowerInvariant(), out var v) ? v : throw new SqlError(137, $"Must declare the scalar variable \"{name}\".")
    };

    NpgsqlCommand Cmd(string sql, Translator translator)
    {
        if (Program.Trace) Program.Log("pg: " + sql);
        var c = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
        if (translator != null)
            foreach (var n in translator.Vars)
            {
                var v = Lookup(n); var t = v.Col.PgType;
                var val = v.Value;
                if (t == NpgsqlDbType.Unknown) t = NpgsqlDbType.Citext; // case-insensitive like SQL Server's default collation
                if (val is DateTime dt) val = DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
                else if (val != null) val = Coerce(val, t);
                c.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = t, Value = val ?? DBNull.Value });
            }
        return c;
    }

    static object Coerce(object v, NpgsqlDbType t)
    {
        if (v is bool b) v = b ? 1 : 0;
        var ci = System.Globalization.CultureInfo.InvariantCulture;
        try
        {
            return t switch
            {
                NpgsqlDbType.Citext => v is string ? v : Convert.ToString(v, ci), NpgsqlDbType.Smallint => Convert.ToInt16(v, ci),
                NpgsqlDbType.Integer => Convert.ToInt32(v, ci), NpgsqlDbType.Bigint => Convert.ToInt64(v, ci), NpgsqlDbType.Numeric => Convert.ToDecimal(v, ci),
                NpgsqlDbType.Double => Convert.ToDouble(v, ci), NpgsqlDbType.Real => Convert.ToSingle(v, ci),
                NpgsqlDbType.Timestamp => Convert.ToDateTime(v, ci), NpgsqlDbType.Uuid => v is string g ? Guid.Parse(g) : v, _ => v
            };
        }
        catch (FormatException) { throw new SqlError(245, $"Conversion failed when converting the value '{v}' to {t}."); }
    }

    /// <summary>A variable typed after a value computed here (EXEC arguments).</summary>
    static Var VarOf(object v) => new Var
    {
        Value = v,
        Col = new Col
        {
            Kind = v switch
            {
                short => ColKind.SmallInt, int => ColKind.Int, long => ColKind.BigInt, decimal => ColKind.Decimal, double => ColKind.Float, float => ColKind.Real, bool => ColKind.Bit,
                DateTime => ColKind.DateTime, Guid => ColKind.Guid, byte[] => ColKind.VarBinary, _ => ColKind.NVarChar
            }
        }
    };

    object Scalar(string sql, Translator translator) => Guarded(() => { using var c = Cmd(sql, translator); var r = c.ExecuteScalar(); return r is DBNull ? null : r; });

    /// <summary>Runs PostgreSQL work; inside a transaction a savepoint keeps an error from dooming it, as SQL Server does.</summary>
    T Guarded<T>(Func<T> f)
    {
        bool sp = _tranCount > 0;
        if (sp) Pg("SAVEPOINT standin");
        try { var r = f(); if (sp) Pg("RELEASE SAVEPOINT standin"); return r; }
        catch (PostgresException e)
        {
            if (sp) Pg("ROLLBACK TO SAVEPOINT standin");
            throw Map(e);
        }
    }

    static SqlError Map(PostgresException e)
    {
        string Quoted() { var a = e.MessageText.IndexOf('"'); var b = a < 0 ? -1 : e.MessageText.IndexOf('"', a + 1); return b > a ? e.MessageText.Substring(a + 1, b - a - 1) : ""; }
        return e.SqlState switch
        {
            "42P01" => new SqlError(208, $"Invalid object name '{Quoted()}'."),
            "42703" => new SqlError(207, $"Invalid column name '{Quoted()}'."),
            "42883" => new SqlError(195, e.MessageText),
            "23505" => new SqlError(2627, $"Violation of PRIMARY KEY or UNIQUE KEY constraint '{e.ConstraintName}'. Cannot insert duplicate key in object '{e.TableName}'. {e.Detail}", 14),
            "23503" => new SqlError(547, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". {e.Detail}"),
            "23502" => new SqlError(515, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{e.TableName}'; column does not allow nulls."),
            "23514" => new SqlError(547, $"The statement conflicted with the CHECK constraint \"{e.ConstraintName}\"."),
            "42P07" => new SqlError(2714, $"There is already an object named '{Quoted()}' in the database."),
            "42601" => new SqlError(102, e.MessageText, 15),
            "22P02" or "22007" or "22008" => new SqlError(245, "Conversion failed: " + e.MessageText),
            "22003" => new SqlError(8115, "Arithmetic overflow error: " + e.MessageText),
            "22012" => new SqlError(8134, "Divide by zero error encountered."),
            "22001" => new SqlError(8152, "String or binary data would be truncated."),
            "40P01" => new SqlError(1205, "Transaction was deadlocked and has been chosen as the deadlock victim.", 13),
            "57014" => new SqlError(3617, "The query was canceled.", 11),
            _ => new SqlError(50000, $"{e.MessageText} (PostgreSQL {e.SqlState})")
        };
    }

    void CreateDatabase(string name)
    {
        if (_tranCount > 0) throw new SqlError(226, "CREATE DATABASE statement not allowed within multi-statement transaction.");
        if (Program.DatabaseExists(PgDb(name))) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        Program.CreateDatabase(PgDb(name), name, _user);
    }

    // ---- plain statements ----
    void RunStatement(TSqlStatement s)
    {
        var translator = new Translator(s, s is SelectStatement);
        var ddl = Ddl.Translate(s, translator);
        if (ddl != null)
        {
            Guarded(() => { foreach (var q in ddl) { using var c = Cmd(q, translator); c.ExecuteNonQuery(); } return 0; });
            Meta.Clear(); Done(0, 0, false); return;
        }
        var sql = translator.Emit(s);
        var assign = (s as SelectStatement)?.QueryExpression is QuerySpecification qs && qs.SelectElements.All(e => e is SelectSetVariable)
            ? qs.SelectElements.Cast<SelectSetVariable>().ToList() : null;
        List<object[]> rows = new(); System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null; int affected = 0;
        Guarded(() =>
        {
            using var c = Cmd(sql, translator);
            using var r = c.ExecuteReader();
            if (r.FieldCount > 0)
            {
                schema = r.GetColumnSchema();
                while (r.Read()) { var a = new object[r.FieldCount]; r.GetValues(a); rows.Add(a); }
            }
            r.Close(); affected = r.RecordsAffected;
            return 0;
        });
        int cmd = s switch { InsertStatement => 0xC3, UpdateStatement => 0xC5, DeleteStatement => 0xC4, SelectStatement => 0xC1, _ => 0 };
        if (assign != null)
        {
            if (rows.Count > 0) for (int i = 0; i < assign.Count; i++) Lookup(assign[i].Variable.Name).Value = rows[^1][i] is DBNull ? null : rows[^1][i];
            Done(cmd, rows.Count, true); return;
        }
        if (schema == null) { Done(cmd, Math.Max(affected, 0), cmd != 0); return; }
        var cols = schema.Select((d, i) => ColFor(d, rows, i)).ToList();
        var outer = (s as SelectStatement)?.QueryExpression;
        while (outer is QueryParenthesisExpression op) outer = op.QueryExpression;
        if (outer is QuerySpecification spec && spec.SelectElements.Count == cols.Count && spec.SelectElements.All(e => e is SelectScalarExpression))
            for (int i = 0; i < cols.Count; i++)
                if (cols[i].Kind == ColKind.SmallInt && schema[i].TableOID == 0 && IsBit(((SelectScalarExpression)spec.SelectElements[i]).Expression, spec))
                    cols[i].Kind = ColKind.Bit;
        SendRows(cols, rows);
    }

    // ---- bit typing of computed columns: bits are smallint columns here, so an expression over them is smallint; SQL Server
    // types a CASE whose results are bit columns (or NULL) as bit, as LINQ to SQL reads a bit column reached through an outer join
    bool IsBit(ScalarExpression e, QuerySpecification q)
    {
        while (e is ParenthesisExpression p) e = p.Expression;
        IEnumerable<ScalarExpression> results = e switch
        {
            SearchedCaseExpression c => c.WhenClauses.Select(w => w.ThenExpression).Append(c.ElseExpression),
            SimpleCaseExpression c => c.WhenClauses.Select(w => w.ThenExpression).Append(c.ElseExpression),
            _ => null
        };
        if (results != null)
        {
            var rs = results.Where(r => r != null && r is not NullLiteral).ToList();
            return rs.Count > 0 && rs.All(r => IsBit(r, q));
        }
        if (e is not ColumnReferenceExpression cr || cr.MultiPartIdentifier == null) return false;
        var ids = cr.MultiPartIdentifier.Identifiers;
        string col = ids[^1].Value, alias = ids.Count > 1 ? ids[^2].Value : null;
        foreach (var t in Tables(q.FromClause?.TableReferences))
        {
            if (t is NamedTableReference n && (alias == null || Eq(alias, n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value)))
            {
                using var c = new NpgsqlCommand("SELECT split_part(col_description(attrelid, attnum), '|', 2) FROM pg_attribute WHERE attrelid = to_regclass($1) AND attname = $2", _pg);
                c.Parameters.AddWithValue(Translator.Name(n.SchemaObject)); c.Parameters.AddWithValue(col.ToLowerInvariant());
                if (c.ExecuteScalar() is string type && type == "bit") return true;
                if (alias != null) return false;
            }
            else if (t is QueryDerivedTable d && (alias == null || Eq(alias, d.Alias.Value)))
            {
                var inner = d.QueryExpression;
                while (inner is QueryParenthesisExpression ip) inner = ip.QueryExpression;
                var el = (inner as QuerySpecification)?.SelectElements.OfType<SelectScalarExpression>().FirstOrDefault(x =>
                    Eq(col, x.ColumnName?.Value ?? (x.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value));
                if (el != null) return IsBit(el.Expression, (QuerySpecification)inner);
                if (alias != null) return false;
            }
        }
        return false;
    }

    static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    static IEnumerable<TableReference> Tables(IEnumerable<TableReference> refs)
    {
        foreach (var r in refs ?? Enumerable.Empty<TableReference>())
            if (r is JoinTableReference j) { foreach (var x in Tables(new[] { j.FirstTableReference, j.SecondTableReference })) yield return x; }
            else yield return r;
    }

    /// <summary>Column type and name for a PostgreSQL result column, using the T-SQL type kept in the column comment.</summary>
    Col ColFor(Npgsql.Schema.NpgsqlDbColumn d, List<object[]> rows, int i)
    {
        string[] meta = null;
        if (d.TableOID != 0 && d.ColumnAttributeNumber is short an)
        {
            var key = (_pg.Database, d.TableOID);
            if (!Meta.TryGetValue(key, out var m))
            {
                m = new();
                using (var c = new NpgsqlCommand("SELECT attnum, col_description(attrelid, attnum), attidentity FROM pg_attribute WHERE attrelid = $1 AND attnum > 0", _pg))
                {
                    c.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Oid, Value = d.TableOID });
                    using var r = c.ExecuteReader();
                    while (r.Read()) m[r.GetInt16(0)] = ((r.IsDBNull(1) ? "" : r.GetString(1)) + "||").Split('|').Take(2).Append(r.GetChar(2).ToString()).ToArray();
                }
                Meta[key] = m;
            }
            m.TryGetValue(an, out meta);
        }
        var sqlType = meta?[1] ?? "";
        var col = (d.TypeOID, sqlType) switch
        {
            (21, "tinyint") => new Col { Kind = ColKind.TinyInt }, (21, "bit") => new Col { Kind = ColKind.Bit }, (21, _) => new Col { Kind = ColKind.SmallInt },
            (23, _) or (26, _) => new Col { Kind = ColKind.Int }, (20, _) => new Col { Kind = ColKind.BigInt }, (16, _) => new Col { Kind = ColKind.Bit },
            (1700, var t) when t.StartsWith("money") || t.StartsWith("smallmoney") => new Col { Kind = ColKind.Money },
            (1700, _) => new Col { Kind = ColKind.Decimal, Prec = (byte)(d.NumericPrecision ?? 38), Scale = (byte)(d.NumericScale ?? rows.Max(r => r[i] is decimal x ? (decimal.GetBits(x)[3] >> 16) & 0xFF : 0)) },
            (701, _) => new Col { Kind = ColKind.Float }, (700, _) => new Col { Kind = ColKind.Real },
            (1114, _) or (1184, _) => new Col { Kind = ColKind.DateTime }, (1082, _) => new Col { Kind = ColKind.Date },
            (17, _) => new Col { Kind = ColKind.VarBinary }, (2950, _) => new Col { Kind = ColKind.Guid },
            _ => new Col { Kind = ColKind.NVarChar, Len = d.ColumnSize is int n && n > 0 ? n : -1 }
        };
        if (col.Kind == ColKind.Decimal && col.Prec == 0) col.Prec = 38;
        col.Identity = meta?[2] is "d" or "a";
        var name = d.ColumnName ?? "";
        if (meta != null && meta[0].Length > 0 && meta[0].ToLowerInvariant() == name) name = meta[0];
        col.Name = name == "?column?" ? "" : name;
        return col;
    }
}
