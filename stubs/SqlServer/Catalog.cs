// Stand-in for SQL Server used only on this platform: T-SQL functions and system views over PostgreSQL's own catalogs.
namespace SqlServerStandIn;

static class Catalog
{
    public const int Version = 10;

    /// <summary>Installed once per database (schema sys: functions and sys.* views; schema isc: INFORMATION_SCHEMA).</summary>
    public const string Sql = @"
CREATE EXTENSION IF NOT EXISTS citext;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE SCHEMA IF NOT EXISTS isc;
CREATE TABLE IF NOT EXISTS sys.modules (id serial, name citext PRIMARY KEY, type citext NOT NULL, definition text NOT NULL);
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR sys.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
END $$;
-- SQL Server converts a string to the other operand's or the target column's type implicitly (parameters arrive as citext):
-- to timestamp and numeric in comparisons (one numeric target keeps integer = citext unambiguous), to the rest on assignment.
CREATE OR REPLACE FUNCTION sys.citext_int2(citext) RETURNS smallint LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower(trim($1::text)) WHEN 'true' THEN 1 WHEN 'false' THEN 0 ELSE trim($1::text)::smallint END $$;
DO $$ DECLARE t regtype; c char; BEGIN
  FOREACH t IN ARRAY ARRAY['timestamp', 'numeric', 'date', 'integer', 'bigint', 'double precision', 'smallint']::regtype[] LOOP
    c := CASE WHEN t IN ('timestamp'::regtype, 'numeric'::regtype) THEN 'i' ELSE 'a' END;
    IF EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'citext'::regtype AND casttarget = t AND castcontext <> c) THEN
      EXECUTE format('DROP CAST (citext AS %s)', t);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'citext'::regtype AND casttarget = t) THEN
      EXECUTE format('CREATE CAST (citext AS %s) %s AS %s', t, CASE WHEN t = 'smallint'::regtype THEN 'WITH FUNCTION sys.citext_int2(citext)' ELSE 'WITH INOUT' END,
        CASE c WHEN 'i' THEN 'IMPLICIT' ELSE 'ASSIGNMENT' END);
    END IF;
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION sys.datetime(timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT date_trunc('second', $1) + make_interval(secs => round((extract(microseconds FROM $1) % 1000000) * 300 / 1000000) / 300.0) $$;
CREATE OR REPLACE FUNCTION sys.getdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT sys.datetime(localtimestamp) $$;
CREATE OR REPLACE FUNCTION sys.getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT sys.datetime((now() AT TIME ZONE 'utc')::timestamp) $$;
CREATE OR REPLACE FUNCTION sys.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim($1)) $$;
CREATE OR REPLACE FUNCTION sys.datalength(text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT length($1) * 2 $$;
CREATE OR REPLACE FUNCTION sys.datalength(bytea) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT octet_length($1) $$;
CREATE OR REPLACE FUNCTION sys.charindex(text, text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT strpos($2, $1) $$;
CREATE OR REPLACE FUNCTION sys.newid() RETURNS uuid LANGUAGE sql VOLATILE AS $$ SELECT gen_random_uuid() $$;
CREATE OR REPLACE FUNCTION sys.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(year FROM $1)::int $$;
CREATE OR REPLACE FUNCTION sys.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(month FROM $1)::int $$;
CREATE OR REPLACE FUNCTION sys.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT extract(day FROM $1)::int $$;
CREATE OR REPLACE FUNCTION sys.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS $$
BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;
CREATE OR REPLACE FUNCTION sys.db_name() RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce(nullif(split_part(shobj_description(oid, 'pg_database'), '|', 1), ''), datname) FROM pg_database WHERE datname = current_database() $$;
CREATE OR REPLACE FUNCTION sys.version() RETURNS text LANGUAGE sql STABLE AS $$
  SELECT 'Microsoft SQL Server 2008 R2 (RTM) - 10.50.1600.1 (eXPorter2 stand-in over ' || version() || ')' $$;
CREATE OR REPLACE FUNCTION sys.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE lower($1) WHEN 'productversion' THEN '10.50.1600.1' WHEN 'productlevel' THEN 'RTM' WHEN 'edition' THEN 'Express Edition'
    WHEN 'engineedition' THEN '4' WHEN 'collation' THEN 'SQL_Latin1_General_CP1_CI_AS' WHEN 'isintegratedsecurityonly' THEN '0'
    WHEN 'servername' THEN 'STANDIN' WHEN 'machinename' THEN 'STANDIN' END $$;
CREATE OR REPLACE FUNCTION sys.is_srvrolemember(text) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN rolsuper OR (lower($1) = 'dbcreator' AND rolcreatedb) THEN 1 ELSE 0 END FROM pg_roles WHERE rolname = current_user $$;
CREATE OR REPLACE FUNCTION sys.is_member(text) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN r.rolsuper OR d.datdba = r.oid THEN 1 ELSE 0 END FROM pg_roles r, pg_database d WHERE r.rolname = current_user AND d.datname = current_database() $$;
CREATE OR REPLACE FUNCTION sys.suser_sname(text DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS $$ SELECT coalesce($1, current_setting('standin.login', true)) $$;
CREATE OR REPLACE FUNCTION sys.basename(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT lower(translate(reverse(split_part(reverse($1), '.', 1)), '[]""', '')) $$;
CREATE OR REPLACE FUNCTION sys.object_id(text, text DEFAULT NULL) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT c.oid::int FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v') AND c.relname = sys.basename($1)),
                  (SELECT o.oid::int FROM pg_constraint o WHERE o.connamespace = 'public'::regnamespace AND o.conname = sys.basename($1) LIMIT 1),
                  (SELECT -m.id FROM sys.modules m WHERE lower(m.name::text) = sys.basename($1))) $$;
CREATE OR REPLACE FUNCTION sys.objectproperty(int, text) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN lower($2) IN ('isusertable', 'istable') THEN (SELECT CASE WHEN relkind = 'r' THEN 1 ELSE 0 END FROM pg_class WHERE oid = $1::oid)
              WHEN lower($2) = 'isprocedure' THEN (SELECT count(*)::int FROM sys.modules WHERE -id = $1 AND type = 'P ')
              WHEN lower($2) = 'isview' THEN (SELECT CASE WHEN relkind = 'v' THEN 1 ELSE 0 END FROM pg_class WHERE oid = $1::oid)
              ELSE 0 END $$;
CREATE OR REPLACE FUNCTION sys.oname(oid) RETURNS citext LANGUAGE sql STABLE AS $$
  SELECT coalesce(nullif(split_part(obj_description($1, 'pg_class'), '|', 1), ''), (SELECT relname FROM pg_class WHERE oid = $1))::citext $$;
CREATE OR REPLACE FUNCTION sys.cname(oid, int2) RETURNS citext LANGUAGE sql STABLE AS $$
  SELECT coalesce(nullif(split_part(col_description($1, $2), '|', 1), ''), (SELECT attname FROM pg_attribute WHERE attrelid = $1 AND attnum = $2))::citext $$;
CREATE OR REPLACE FUNCTION sys.ctype(oid, int2) RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce(nullif(split_part(col_description($1, $2), '|', 2), ''),
    (SELECT CASE atttypid WHEN 23 THEN 'int' WHEN 20 THEN 'bigint' WHEN 21 THEN 'smallint' WHEN 16 THEN 'bit' WHEN 1700 THEN 'decimal'
       WHEN 701 THEN 'float' WHEN 700 THEN 'real' WHEN 1114 THEN 'datetime' WHEN 1082 THEN 'date' WHEN 17 THEN 'varbinary(max)'
       WHEN 2950 THEN 'uniqueidentifier' ELSE 'nvarchar(max)' END FROM pg_attribute WHERE attrelid = $1 AND attnum = $2)) $$;
CREATE OR REPLACE FUNCTION sys.sync_identity(t text) RETURNS int LANGUAGE plpgsql AS $$
DECLARE col text; m bigint;
BEGIN
  SELECT attname INTO col FROM pg_attribute WHERE attrelid = t::regclass AND attidentity <> '';
  IF col IS NULL THEN RETURN 0; END IF;
  EXECUTE format('SELECT max(%I) FROM %s', col, t) INTO m;
  IF m IS NOT NULL THEN PERFORM setval(pg_get_serial_sequence(t, col), m); END IF;
  RETURN 1;
END $$;
DROP VIEW IF EXISTS sys.types, sys.objects, sys.columns, sys.schemas, sys.databases, sys.sysdatabases, sys.database_principals, sys.syslogins CASCADE;
CREATE VIEW sys.types AS SELECT name::citext AS name, id::int2 AS system_type_id, id::int AS user_type_id, len::int2 AS max_length, prec::int2 AS precision, sc::int2 AS scale FROM (VALUES
  ('image',34,16,0,0),('text',35,16,0,0),('uniqueidentifier',36,16,0,0),('date',40,3,10,0),('tinyint',48,1,3,0),('smallint',52,2,5,0),
  ('int',56,4,10,0),('smalldatetime',58,4,16,0),('real',59,4,24,0),('money',60,8,19,4),('datetime',61,8,23,3),('float',62,8,53,0),
  ('ntext',99,16,0,0),('bit',104,1,1,0),('decimal',106,17,38,38),('numeric',108,17,38,38),('smallmoney',122,4,10,4),('bigint',127,8,19,0),
  ('varbinary',165,8000,0,0),('varchar',167,8000,0,0),('binary',173,8000,0,0),('char',175,8000,0,0),('nvarchar',231,8000,0,0),('nchar',239,8000,0,0)
) v(name, id, len, prec, sc);
CREATE VIEW sys.objects AS
  SELECT sys.oname(c.oid) AS name, c.oid::int AS object_id, 1 AS schema_id, 0 AS parent_object_id,
         CASE c.relkind WHEN 'r' THEN 'U ' ELSE 'V ' END::citext AS type, CASE c.relkind WHEN 'r' THEN 'USER_TABLE' ELSE 'VIEW' END::citext AS type_desc,
         false AS is_ms_shipped
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v')
  UNION ALL
  SELECT o.conname::citext, o.oid::int, 1, o.conrelid::int, CASE o.contype WHEN 'p' THEN 'PK' WHEN 'f' THEN 'F ' WHEN 'u' THEN 'UQ' ELSE 'C ' END::citext,
         CASE o.contype WHEN 'p' THEN 'PRIMARY_KEY_CONSTRAINT' WHEN 'f' THEN 'FOREIGN_KEY_CONSTRAINT' WHEN 'u' THEN 'UNIQUE_CONSTRAINT' ELSE 'CHECK_CONSTRAINT' END::citext, false
  FROM pg_constraint o WHERE o.connamespace = 'public'::regnamespace AND o.contype IN ('p', 'f', 'u', 'c')
  UNION ALL
  SELECT m.name, -m.id, 1, 0, m.type, CASE m.type WHEN 'P ' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_SCALAR_FUNCTION' END::citext, false FROM sys.modules m;
CREATE OR REPLACE VIEW sys.tables AS SELECT * FROM sys.objects WHERE type = 'U ';
CREATE OR REPLACE VIEW sys.views AS SELECT * FROM sys.objects WHERE type = 'V ';
CREATE OR REPLACE VIEW sys.sysobjects AS SELECT name, object_id AS id, type AS xtype, type, 1 AS uid, parent_object_id AS parent_obj, NULL::timestamp AS crdate FROM sys.objects;
CREATE VIEW sys.columns AS
  SELECT a.attrelid::int AS object_id, sys.cname(a.attrelid, a.attnum) AS name, a.attnum::int AS column_id,
         t.system_type_id, t.user_type_id,
         (CASE WHEN ty.args = 'max' THEN -1 WHEN ty.args ~ '^[0-9]+$' AND t.name IN ('nvarchar', 'nchar') THEN ty.args::int * 2
               WHEN ty.args ~ '^[0-9]+$' AND t.name IN ('varchar', 'char', 'varbinary', 'binary') THEN ty.args::int ELSE t.max_length END)::int2 AS max_length,
         (CASE WHEN t.name IN ('decimal', 'numeric') THEN coalesce(nullif(split_part(ty.args, ',', 1), '')::int, 18) ELSE t.precision END)::int2 AS precision,
         (CASE WHEN t.name IN ('decimal', 'numeric') THEN coalesce(nullif(split_part(ty.args, ',', 2), '')::int, 0) ELSE t.scale END)::int2 AS scale,
         NOT a.attnotnull AS is_nullable, a.attidentity <> '' AS is_identity, t.name AS type_name
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid AND c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v')
  CROSS JOIN LATERAL (SELECT lower(split_part(sys.ctype(a.attrelid, a.attnum), '(', 1)) AS base, lower(rtrim(split_part(sys.ctype(a.attrelid, a.attnum), '(', 2), ')')) AS args) ty
  LEFT JOIN sys.types t ON t.name = ty.base
  WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW sys.schemas AS
  SELECT (CASE nspname WHEN 'public' THEN 'dbo' WHEN 'isc' THEN 'INFORMATION_SCHEMA' ELSE nspname END)::citext AS name,
         CASE nspname WHEN 'public' THEN 1 WHEN 'isc' THEN 3 ELSE 4 END AS schema_id, 1 AS principal_id
  FROM pg_namespace WHERE nspname IN ('public', 'sys', 'isc');
CREATE VIEW sys.databases AS
  SELECT coalesce(nullif(split_part(shobj_description(oid, 'pg_database'), '|', 1), ''), datname)::citext AS name, oid::int AS database_id,
         nullif(split_part(shobj_description(oid, 'pg_database'), '|', 2), '')::citext AS owner_sid, NULL::timestamp AS create_date,
         100 AS compatibility_level, 'SQL_Latin1_General_CP1_CI_AS'::citext AS collation_name, 0::int2 AS state, 'ONLINE'::citext AS state_desc
  FROM pg_database WHERE datname NOT IN ('postgres', 'template0', 'template1');
CREATE VIEW sys.sysdatabases AS SELECT name, (1 + database_id::bigint % 32766)::int2 AS dbid, owner_sid AS sid, create_date AS crdate, ''::citext AS filename FROM sys.databases;
CREATE VIEW sys.database_principals AS
  SELECT v.name::citext AS name, v.id AS principal_id, 'S'::citext AS type, 'SQL_USER'::citext AS type_desc
  FROM (VALUES ('dbo', 1), (current_setting('standin.login', true), 5)) v(name, id) WHERE v.name IS NOT NULL;
CREATE TABLE IF NOT EXISTS sys.server_logins (name citext PRIMARY KEY, password text); -- CREATE LOGIN, kept in master's
CREATE VIEW sys.syslogins AS SELECT v.name AS loginname, v.name FROM (SELECT current_setting('standin.login', true)::citext UNION SELECT current_setting('standin.user', true) UNION SELECT name FROM sys.server_logins) v(name) WHERE v.name IS NOT NULL;
DROP VIEW IF EXISTS isc.tables, isc.columns, isc.views CASCADE;
CREATE VIEW isc.tables AS
  SELECT sys.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, sys.oname(c.oid) AS table_name,
         (CASE c.relkind WHEN 'r' THEN 'BASE TABLE' ELSE 'VIEW' END)::citext AS table_type
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v');
CREATE VIEW isc.columns AS
  SELECT sys.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, sys.oname(col.object_id::oid) AS table_name, col.name AS column_name,
         col.column_id AS ordinal_position, pg_get_expr(d.adbin, d.adrelid)::citext AS column_default,
         (CASE WHEN col.is_nullable THEN 'YES' ELSE 'NO' END)::citext AS is_nullable, col.type_name AS data_type,
         CASE WHEN col.type_name IN ('nvarchar', 'nchar') AND col.max_length > 0 THEN col.max_length / 2 WHEN col.type_name IN ('varchar', 'char', 'nvarchar', 'nchar', 'varbinary', 'binary', 'text', 'ntext', 'image') THEN col.max_length END::int AS character_maximum_length,
         CASE WHEN col.type_name IN ('decimal', 'numeric', 'int', 'bigint', 'smallint', 'tinyint', 'money', 'float', 'real') THEN col.precision END::int2 AS numeric_precision,
         CASE WHEN col.type_name IN ('decimal', 'numeric', 'int', 'bigint', 'smallint', 'tinyint', 'money') THEN col.scale END::int AS numeric_scale
  FROM sys.columns col LEFT JOIN pg_attrdef d ON d.adrelid = col.object_id::oid AND d.adnum = col.column_id;
CREATE VIEW isc.views AS
  SELECT sys.db_name()::citext AS table_catalog, 'dbo'::citext AS table_schema, sys.oname(c.oid) AS table_name,
         pg_get_viewdef(c.oid)::citext AS view_definition, 'NONE'::citext AS check_option, 'NO'::citext AS is_updatable
  FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind = 'v';
DO $$ DECLARE r record; BEGIN
  FOR r IN SELECT c.relname, a.attname FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid WHERE c.relnamespace = 'isc'::regnamespace AND a.attnum > 0 LOOP
    EXECUTE format('COMMENT ON COLUMN isc.%I.%I IS %L', r.relname, r.attname, upper(r.attname) || '|');
  END LOOP;
END $$;
-- A smalldatetime keeps whole minutes: a value written to such a column is rounded to the minute, as SQL Server
-- stores it (Ddl gives each such column this trigger; tables made before it get theirs here).
CREATE OR REPLACE FUNCTION sys.smalldatetime_round() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE c text; v timestamp; BEGIN
  FOREACH c IN ARRAY TG_ARGV LOOP
    v := (to_jsonb(NEW) ->> c)::timestamp;
    IF v IS NOT NULL THEN NEW := jsonb_populate_record(NEW, jsonb_build_object(c, date_trunc('minute', v + interval '30 seconds'))); END IF;
  END LOOP;
  RETURN NEW;
END $$;
DO $$ DECLARE r record; BEGIN
  FOR r IN SELECT c.oid::regclass AS t, a.attname AS col FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
    WHERE c.relkind = 'r' AND a.attnum > 0 AND col_description(c.oid, a.attnum) LIKE '%|smalldatetime'
      AND NOT EXISTS (SELECT 1 FROM pg_trigger g WHERE g.tgrelid = c.oid AND g.tgname = a.attname || '_smalldatetime') LOOP
    EXECUTE format('CREATE TRIGGER %I BEFORE INSERT OR UPDATE ON %s FOR EACH ROW EXECUTE FUNCTION sys.smalldatetime_round(%L)', r.col || '_smalldatetime', r.t, r.col);
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION sys.standin_v10() RETURNS int LANGUAGE sql AS $$ SELECT 1 $$;
";
}
