// Stand-in for SQL Server used only on this platform: T-SQL DDL rebuilt as PostgreSQL DDL (original names kept in comments).
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

static class Ddl
{
    static string Comment(string kind, string target, string text) => $"COMMENT ON {kind} {target} IS {Translator.Lit(text)}";

    static IEnumerable<string> ColumnComments(string table, IEnumerable<ColumnDefinition> cols) =>
        cols.Select(c => Comment("COLUMN", table + "." + Translator.Q(c.ColumnIdentifier.Value), c.ColumnIdentifier.Value + "|" + Translator.SqlType(c.DataType)));

    /// <summary>A rowversion (timestamp) column is filled by the server on insert, as SQL Server does.</summary>
    static string RowVersion(ColumnDefinition c) => Translator.SqlType(c.DataType) is "rowversion" or "timestamp" ? " DEFAULT int8send(txid_current())" : "";

    /// <summary>A smalldatetime column keeps whole minutes (sys.smalldatetime_round, Catalog).</summary>
    static IEnumerable<string> SmallDateTime(string table, IEnumerable<ColumnDefinition> cols) =>
        cols.Where(c => Translator.SqlType(c.DataType) == "smalldatetime").Select(c => c.ColumnIdentifier.Value.ToLowerInvariant()).Select(n =>
            $"CREATE TRIGGER {Translator.Q(n + "_smalldatetime")} BEFORE INSERT OR UPDATE ON {table} FOR EACH ROW EXECUTE FUNCTION sys.smalldatetime_round({Translator.Lit(n)})");

    /// <summary>PostgreSQL statements for a DDL statement, or null when the statement is not DDL handled here.</summary>
    public static List<string> Translate(TSqlStatement s, Translator translator)
    {
        var l = new List<string>();
        switch (s)
        {
            case CreateTableStatement ct:
                {
                    var t = Translator.Name(ct.SchemaObjectName);
                    var defs = ct.Definition.ColumnDefinitions.Select(c => translator.Emit(c) + RowVersion(c)).Concat(ct.Definition.TableConstraints.Select(translator.Emit));
                    l.Add($"CREATE TABLE {t} ({string.Join(", ", defs)})");
                    l.Add(Comment("TABLE", t, ct.SchemaObjectName.BaseIdentifier.Value));
                    l.AddRange(ColumnComments(t, ct.Definition.ColumnDefinitions));
                    l.AddRange(SmallDateTime(t, ct.Definition.ColumnDefinitions));
                    return l;
                }
            case AlterTableAddTableElementStatement at:
                {
                    var t = Translator.Name(at.SchemaObjectName);
                    foreach (var c in at.Definition.ColumnDefinitions) l.Add($"ALTER TABLE {t} ADD COLUMN {translator.Emit(c)}");
                    l.AddRange(ColumnComments(t, at.Definition.ColumnDefinitions));
                    l.AddRange(SmallDateTime(t, at.Definition.ColumnDefinitions));
                    foreach (var c in at.Definition.TableConstraints)
                        l.Add(c is DefaultConstraintDefinition dc && dc.Column != null
                            ? $"ALTER TABLE {t} ALTER COLUMN {Translator.Q(dc.Column.Value)} SET {translator.Emit(dc)}"
                            : $"ALTER TABLE {t} ADD {translator.Emit(c)}");
                    return l;
                }
            case AlterTableAlterColumnStatement ac:
                {
                    var t = Translator.Name(ac.SchemaObjectName); var c = Translator.Q(ac.ColumnIdentifier.Value);
                    if (ac.DataType != null)
                    {
                        var pg = Translator.PgType(ac.DataType);
                        l.Add($"ALTER TABLE {t} ALTER COLUMN {c} TYPE {pg} USING {c}::{pg}");
                        l.Add(Comment("COLUMN", t + "." + c, ac.ColumnIdentifier.Value + "|" + Translator.SqlType(ac.DataType)));
                    }
                    var toks = ac.ScriptTokenStream.Skip(ac.FirstTokenIndex).Take(ac.LastTokenIndex - ac.FirstTokenIndex + 1)
                        .Where(x => x.TokenType is TSqlTokenType.Not or TSqlTokenType.Null).Select(x => x.TokenType).ToList();
                    if (toks.Count >= 2 && toks[^2] == TSqlTokenType.Not) l.Add($"ALTER TABLE {t} ALTER COLUMN {c} SET NOT NULL");
                    else if (toks.Count > 0) l.Add($"ALTER TABLE {t} ALTER COLUMN {c} DROP NOT NULL");
                    return l;
                }
            case AlterTableDropTableElementStatement ad:
                {
                    var t = Translator.Name(ad.SchemaObjectName);
                    foreach (var e in ad.AlterTableDropTableElements)
                        l.Add(e.TableElementType == TableElementType.Column
                            ? $"ALTER TABLE {t} DROP COLUMN {Translator.Q(e.Name.Value)}"
                            : $"ALTER TABLE {t} DROP CONSTRAINT IF EXISTS {Translator.Q(e.Name.Value)}");
                    return l;
                }
            case CreateIndexStatement ci:
                {
                    var t = Translator.Name(ci.OnName);
                    var cols = ci.Columns.Select(c => translator.Emit(c.Column) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""));
                    l.Add($"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {IndexName(ci.OnName, ci.Name.Value)} ON {t} ({string.Join(", ", cols)})");
                    return l;
                }
            case DropIndexStatement di:
                foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>())
                    l.Add($"DROP INDEX IF EXISTS {IndexName(c.Object, c.Index.Value)}");
                return l;
            case CreateViewStatement:
            case AlterViewStatement:
                {
                    var vs = (ViewStatementBody)s; var v = Translator.Name(vs.SchemaObjectName);
                    if (s is AlterViewStatement) l.Add($"DROP VIEW IF EXISTS {v}");
                    l.Add($"CREATE VIEW {v} AS {translator.Emit(vs.SelectStatement)}");
                    l.Add(Comment("VIEW", v, vs.SchemaObjectName.BaseIdentifier.Value));
                    var names = vs.Columns.Count > 0 ? vs.Columns.Select(c => c.Value).ToList() : translator.OuterNames;
                    l.AddRange(names.Where(n => !string.IsNullOrEmpty(n)).Distinct(StringComparer.OrdinalIgnoreCase)
                        .Select(n => Comment("COLUMN", v + "." + Translator.Q(n), n + "|")));
                    return l;
                }
            default: return null;
        }
    }

    static string IndexName(SchemaObjectName table, string index) => Translator.Q(table.BaseIdentifier.Value + "_" + index);
}
