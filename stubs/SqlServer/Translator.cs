// Stand-in for SQL Server used only on this platform: translates T-SQL fragments into PostgreSQL SQL.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Token rewriter over one parsed T-SQL fragment. Identifiers are folded to lower case and quoted;
/// AST nodes that need a different shape in PostgreSQL register overrides for their token range.
/// Variables become $n placeholders (Vars lists their names in order).
/// </summary>
sealed class Translator : TSqlFragmentVisitor
{
    sealed class Override { public int End; public Func<string> F; public bool Active; }
    readonly IList<TSqlParserToken> _t;
    readonly Dictionary<int, List<Override>> _overrides = new();
    readonly HashSet<QuerySpecification> _outer = new();
    public readonly List<string> Vars = new();
    /// <summary>Original-case names of the outermost select list (for view column comments).</summary>
    public readonly List<string> OuterNames = new();
    bool _keepAliasCase;

    public Translator(TSqlFragment root, bool resultSet)
    {
        if (root == null) return;
        _t = root.ScriptTokenStream; _keepAliasCase = resultSet;
        foreach (var q in OuterSpecs(root)) _outer.Add(q);
        root.Accept(this);
    }

    static IEnumerable<QuerySpecification> OuterSpecs(TSqlFragment f)
    {
        QueryExpression qe = f switch { SelectStatement s => s.QueryExpression, CreateViewStatement v => v.SelectStatement.QueryExpression, _ => null };
        while (qe is QueryParenthesisExpression p) qe = p.QueryExpression;
        if (qe is BinaryQueryExpression b) { qe = b.FirstQueryExpression; while (qe is QueryParenthesisExpression p2) qe = p2.QueryExpression; }
        if (qe is QuerySpecification q) yield return q;
    }

    void Set(TSqlFragment f, Func<string> fn)
    {
        if (f == null || f.FirstTokenIndex < 0) return;
        if (!_overrides.TryGetValue(f.FirstTokenIndex, out var l)) _overrides[f.FirstTokenIndex] = l = new();
        l.Add(new Override { End = f.LastTokenIndex, F = fn });
        l.Sort((a, b) => b.End.CompareTo(a.End));
    }

    public string Emit(TSqlFragment f)
    {
        if (f == null) return "";
        int from = f.FirstTokenIndex, k = from - 1;
        while (k >= 0 && _t[k].TokenType == TSqlTokenType.WhiteSpace) k--;
        if (k >= 0 && _t[k].TokenType == TSqlTokenType.Exists) from = k; // ScriptDom leaves EXISTS outside its predicate
        return Emit(from, f.LastTokenIndex);
    }

    public string Emit(int from, int to)
    {
        var sb = new StringBuilder();
        for (int i = from; i <= to; i++)
        {
            if (_overrides.TryGetValue(i, out var l))
            {
                var o = l.FirstOrDefault(x => !x.Active && x.End <= to);
                if (o != null) { o.Active = true; try { sb.Append(o.F()); } finally { o.Active = false; } i = o.End; continue; }
            }
            var t = _t[i];
            switch (t.TokenType)
            {
                case TSqlTokenType.Variable:
                    {
                        var n = t.Text.ToLowerInvariant();
                        if (n is "@@identity" or "@@version" or "@@spid") { sb.Append(n == "@@identity" ? "scope_identity()" : n == "@@version" ? "sys.version()" : "pg_backend_pid()"); break; }
                        int k = Vars.IndexOf(n);
                        if (k < 0) { Vars.Add(n); k = Vars.Count - 1; }
                        sb.Append('$').Append(k + 1); break;
                    }
                case TSqlTokenType.UnicodeStringLiteral: sb.Append(t.Text.Substring(1)); break;
                case TSqlTokenType.SingleLineComment: case TSqlTokenType.MultilineComment: sb.Append(' '); break;
                case TSqlTokenType.Semicolon: break;
                case TSqlTokenType.Collate: i = Next(i); break;
                case TSqlTokenType.Like: sb.Append("ILIKE"); break;
                case TSqlTokenType.AsciiStringLiteral: sb.Append(t.Text); break;
                case TSqlTokenType.QuotedIdentifier: sb.Append(Q(Unquote(t.Text))); break;
                case TSqlTokenType.Delete: sb.Append("DELETE"); if (_t[Next(i)].TokenType != TSqlTokenType.From) sb.Append(" FROM"); break;
                case TSqlTokenType.Insert: sb.Append("INSERT"); if (_t[Next(i)].TokenType != TSqlTokenType.Into) sb.Append(" INTO"); break;
                case TSqlTokenType.AsciiStringOrQuotedIdentifier: sb.Append(t.Text); break;
                case TSqlTokenType.HexLiteral: sb.Append("'\\x").Append(t.Text.Substring(2)).Append("'::bytea"); break;
                default: sb.Append(t.Text); break;
            }
        }
        return sb.ToString();
    }

    int Next(int i) { do i++; while (i < _t.Count && (_t[i].TokenType == TSqlTokenType.WhiteSpace || _t[i].TokenType.ToString().Contains("Comment"))); return Math.Min(i, _t.Count - 1); }

    public static string Unquote(string s) => s.Length > 1 && (s[0] == '[' || s[0] == '"') ? s.Substring(1, s.Length - 2).Replace("]]", "]").Replace("\"\"", "\"") : s;
    public static string Q(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    static string QCase(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => "'" + (s ?? "").Replace("'", "''") + "'";

    // ---- names ----
    public override void Visit(Identifier node) => Set(node, () => Q(node.Value));

    public override void Visit(SchemaObjectName node) => Set(node, () => Name(node));

    public static string Name(SchemaObjectName n)
    {
        var schema = n.SchemaIdentifier?.Value?.ToLowerInvariant();
        var b = Q(n.BaseIdentifier.Value);
        return schema == "sys" ? "sys." + b : schema == "information_schema" ? "isc." + b : b;
    }

    public override void Visit(ColumnReferenceExpression node)
    {
        var ids = node.MultiPartIdentifier?.Identifiers;
        if (ids != null && ids.Count > 2) Set(node, () => string.Join(".", ids.Skip(ids.Count - 2).Select(x => Q(x.Value))));
    }

    public override void Visit(NamedTableReference node) =>
        Set(node, () => Emit(node.SchemaObject) + (node.Alias != null ? " AS " + Q(node.Alias.Value) : ""));

    // ---- functions, types ----
    public override void Visit(FunctionCall node)
    {
        var name = node.FunctionName.Value.ToLowerInvariant();
        if (node.CallTarget != null) // schema-qualified call: a user-defined function (public, ahead of pg_catalog names like date)
        {
            Set(node, () => "public." + Q(name) + "(" + string.Join(", ", node.Parameters.Select(Emit)) + ")");
            return;
        }
        Set(node.FunctionName, () => name switch { "isnull" => "coalesce", "count_big" => "count", _ => name });
        if (name == "count" && node.OverClause == null) Set(node, () => "CAST(" + Emit(node) + " AS integer)");
    }

    public override void Visit(ConvertCall node) => Set(node, () => Cast(Emit(node.Parameter), node.DataType));
    public override void Visit(CastCall node) => Set(node, () => Cast(Emit(node.Parameter), node.DataType));
    static string Cast(string e, DataTypeReference d) =>
        SqlType(d) == "bit" ? "CAST(CAST(" + e + " AS integer) AS boolean)" : "CAST(" + e + " AS " + PgType(d) + ")";
    public override void Visit(SqlDataTypeReference node) => Set(node, () => PgType(node));
    public override void Visit(UserDataTypeReference node) => Set(node, () => PgType(node));

    /// <summary>T-SQL type as written, e.g. "nvarchar(50)", kept in column comments.</summary>
    public static string SqlType(DataTypeReference d)
    {
        var name = d.Name.BaseIdentifier.Value.ToLowerInvariant();
        if (d is SqlDataTypeReference s && s.Parameters.Count > 0)
            name += "(" + string.Join(",", s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")";
        return name;
    }

    public static string PgType(DataTypeReference d)
    {
        var name = d.Name.BaseIdentifier.Value.ToLowerInvariant();
        var ps = d is SqlDataTypeReference s ? s.Parameters.Select(p => p.Value).ToList() : new List<string>();
        return name switch
        {
            "int" or "integer" => "integer", "bigint" => "bigint", "smallint" or "tinyint" or "bit" => "smallint",
            "decimal" or "numeric" => ps.Count == 0 ? "numeric(18,0)" : "numeric(" + string.Join(",", ps) + ")",
            "money" => "numeric(19,4)", "smallmoney" => "numeric(10,4)",
            "float" => ps.Count > 0 && int.Parse(ps[0]) <= 24 ? "real" : "double precision", "real" => "real",
            "datetime" => "timestamp", "smalldatetime" => "timestamp(0)", "datetime2" => "timestamp", "date" => "date",
            "time" => "time", "datetimeoffset" => "timestamptz",
            "binary" or "varbinary" or "image" or "timestamp" or "rowversion" => "bytea", "uniqueidentifier" => "uuid",
            _ => "citext"
        };
    }

    // ---- select lists, TOP ----
    public override void Visit(QuerySpecification q)
    {
        if (q.TopRowFilter != null)
        {
            var top = q.TopRowFilter;
            Set(top, () => "");
            if (!top.Percent) Set(q, () => Emit(q) + " LIMIT " + Emit(top.Expression));
        }
        if (!_outer.Contains(q)) return;
        var aliases = q.SelectElements.OfType<SelectScalarExpression>().Where(e => e.ColumnName != null).Select(e => e.ColumnName.Value).ToList();
        if (_keepAliasCase && q.OrderByClause != null)
            foreach (var o in q.OrderByClause.OrderByElements)
                if (o.Expression is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } cr)
                {
                    var a = aliases.FirstOrDefault(x => string.Equals(x, cr.MultiPartIdentifier[0].Value, StringComparison.OrdinalIgnoreCase));
                    if (a != null) Set(cr.MultiPartIdentifier[0], () => QCase(a));
                }
        foreach (var e in q.SelectElements)
        {
            if (e is SelectScalarExpression se)
            {
                string written = se.ColumnName?.Value
                    ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers.LastOrDefault()?.Value;
                OuterNames.Add(written ?? "");
                if (!_keepAliasCase) continue;
                if (se.ColumnName != null) Set(se.ColumnName, () => QCase(written));
                else Set(se, () => Emit(se.Expression) + " AS " + QCase(written ?? "?column?"));
            }
            else OuterNames.Add(null);
        }
    }

    public override void Visit(SelectSetVariable node) => Set(node, () => Emit(node.Expression));

    // ---- DDL pieces ----
    public override void Visit(IdentityOptions node) => Set(node, () =>
    {
        var seed = node.IdentitySeed != null ? Emit(node.IdentitySeed) : "1";
        var inc = node.IdentityIncrement != null ? Emit(node.IdentityIncrement) : "1";
        return $"GENERATED BY DEFAULT AS IDENTITY (START WITH {seed} INCREMENT BY {inc})";
    });

    string Cname(Identifier id) => id != null ? "CONSTRAINT " + Q(id.Value) + " " : "";

    public override void Visit(UniqueConstraintDefinition node) => Set(node, () =>
        Cname(node.ConstraintIdentifier) + (node.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE") +
        (node.Columns.Count > 0 ? " (" + string.Join(", ", node.Columns.Select(c => Emit(c.Column))) + ")" : ""));

    public override void Visit(ForeignKeyConstraintDefinition node) => Set(node, () =>
        Cname(node.ConstraintIdentifier) + "FOREIGN KEY (" + string.Join(", ", node.Columns.Select(c => Q(c.Value))) + ") REFERENCES " +
        Emit(node.ReferenceTableName) + (node.ReferencedTableColumns.Count > 0 ? " (" + string.Join(", ", node.ReferencedTableColumns.Select(c => Q(c.Value))) + ")" : "") +
        Action("DELETE", node.DeleteAction) + Action("UPDATE", node.UpdateAction));

    static string Action(string on, DeleteUpdateAction a) => a switch
    {
        DeleteUpdateAction.Cascade => " ON " + on + " CASCADE", DeleteUpdateAction.SetNull => " ON " + on + " SET NULL",
        DeleteUpdateAction.SetDefault => " ON " + on + " SET DEFAULT", _ => ""
    };

    public override void Visit(DefaultConstraintDefinition node) => Set(node, () => "DEFAULT " + Emit(node.Expression));

    public override void Visit(CheckConstraintDefinition node) => Set(node, () => Cname(node.ConstraintIdentifier) + "CHECK (" + Emit(node.CheckCondition) + ")");
}
