-- Stands in for SQL Server: the PostgreSQL side of stubs/SqlServerStandIn. stubs/start-services.sh
-- runs it in template1 (so every database the stand-in creates has it) and in postgres (the
-- database a connection without a catalog opens, SQL Server's master). It can run again.
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS sys;
GRANT USAGE ON SCHEMA dbo, sys TO PUBLIC;

-- SQL Server turns an int into a bit on assignment (INSERT ... VALUES (1), DEFAULT 0).
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;

-- LINQ to SQL compares bit columns with 1 and 0.
CREATE OR REPLACE FUNCTION dbo.bool_eq_int(boolean, integer) RETURNS boolean AS 'SELECT $1 = ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.bool_ne_int(boolean, integer) RETURNS boolean AS 'SELECT $1 <> ($2 <> 0)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.int_eq_text(integer, text) RETURNS boolean AS 'SELECT $1 = $2::integer' LANGUAGE sql IMMUTABLE;
DO $$BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprnamespace = 'dbo'::regnamespace) THEN
    CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, PROCEDURE = dbo.bool_eq_int);
    CREATE OPERATOR dbo.<> (LEFTARG = boolean, RIGHTARG = integer, PROCEDURE = dbo.bool_ne_int);
  END IF;
  -- T-SQL joins strings with +.
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprnamespace = 'dbo'::regnamespace) THEN
    CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, PROCEDURE = textcat);
  END IF;
  -- T-SQL compares an int column with a string parameter by converting the string.
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprnamespace = 'dbo'::regnamespace AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR dbo.= (LEFTARG = integer, RIGHTARG = text, PROCEDURE = dbo.int_eq_text);
  END IF;
END$$;

-- Built-in functions of T-SQL.
CREATE OR REPLACE FUNCTION dbo.getdate() RETURNS timestamp AS 'SELECT localtimestamp' LANGUAGE sql STABLE;
CREATE OR REPLACE FUNCTION dbo.getutcdate() RETURNS timestamp AS $$SELECT now() AT TIME ZONE 'utc'$$ LANGUAGE sql STABLE;
CREATE OR REPLACE FUNCTION dbo.sysdatetime() RETURNS timestamp AS 'SELECT localtimestamp' LANGUAGE sql STABLE;
CREATE OR REPLACE FUNCTION dbo.scope_identity() RETURNS bigint AS 'SELECT lastval()' LANGUAGE sql VOLATILE;
CREATE OR REPLACE FUNCTION dbo.newid() RETURNS uuid AS 'SELECT gen_random_uuid()' LANGUAGE sql VOLATILE;
CREATE OR REPLACE FUNCTION dbo.len(text) RETURNS integer AS 'SELECT length(rtrim($1))' LANGUAGE sql IMMUTABLE;
-- Strings here are nvarchar: two bytes a character.
CREATE OR REPLACE FUNCTION dbo.datalength(text) RETURNS integer AS 'SELECT 2 * length($1)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.datalength(bytea) RETURNS integer AS 'SELECT octet_length($1)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.charindex(text, text) RETURNS integer AS 'SELECT strpos($2, $1)' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.object_id(text) RETURNS integer AS $$SELECT to_regclass(lower(translate($1, '[]', '')))::oid::integer$$ LANGUAGE sql STABLE;
CREATE OR REPLACE FUNCTION dbo.datepart_unit(text) RETURNS text AS $$
  SELECT CASE lower($1) WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month'
    WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'hh' THEN 'hour'
    WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second'
    WHEN 'ms' THEN 'millisecond' ELSE lower($1) END$$ LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.dateadd(text, double precision, timestamp) RETURNS timestamp AS
  'SELECT $3 + $2 * (''1 '' || dbo.datepart_unit($1))::interval' LANGUAGE sql IMMUTABLE;
CREATE OR REPLACE FUNCTION dbo.datepart(text, timestamp) RETURNS integer AS
  'SELECT CAST(date_part(dbo.datepart_unit($1), $2) AS integer)' LANGUAGE sql IMMUTABLE;
-- DATEDIFF counts the boundaries crossed between the two dates.
CREATE OR REPLACE FUNCTION dbo.datediff(text, timestamp, timestamp) RETURNS bigint AS $$
  SELECT CASE dbo.datepart_unit($1)
    WHEN 'year' THEN extract(year FROM $3)::bigint - extract(year FROM $2)::bigint
    WHEN 'month' THEN (extract(year FROM $3)::bigint - extract(year FROM $2)::bigint) * 12 + extract(month FROM $3)::bigint - extract(month FROM $2)::bigint
    WHEN 'day' THEN ($3::date - $2::date)::bigint
    WHEN 'millisecond' THEN floor(extract(epoch FROM date_trunc('milliseconds', $3) - date_trunc('milliseconds', $2)) * 1000)::bigint
    ELSE floor(extract(epoch FROM date_trunc(dbo.datepart_unit($1), $3) - date_trunc(dbo.datepart_unit($1), $2))
      / extract(epoch FROM ('1 ' || dbo.datepart_unit($1))::interval))::bigint END$$ LANGUAGE sql IMMUTABLE;

-- SET IDENTITY_INSERT t OFF: the identity goes on after the rows inserted with their own ids.
CREATE OR REPLACE FUNCTION dbo.identity_insert_off(tbl text) RETURNS void AS $$
DECLARE col text;
BEGIN
  SELECT attname INTO col FROM pg_attribute WHERE attrelid = to_regclass(tbl) AND attidentity <> '' LIMIT 1;
  IF col IS NOT NULL THEN
    EXECUTE format('SELECT setval(%L, COALESCE((SELECT max(%I) FROM %s), 0) + 1, false)', pg_get_serial_sequence(tbl, col), col, tbl);
  END IF;
END$$ LANGUAGE plpgsql;

-- Catalog views.
CREATE OR REPLACE VIEW sys.databases AS
  SELECT datname::text AS name, oid::integer AS database_id, true AS is_read_committed_snapshot_on FROM pg_database;
CREATE OR REPLACE VIEW sys.tables AS
  SELECT c.relname::text AS name, c.oid::integer AS object_id FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE c.relkind IN ('r', 'p') AND n.nspname IN ('dbo', 'public');
CREATE OR REPLACE VIEW sys.objects AS
  SELECT c.relname::text AS name, c.oid::integer AS object_id, CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END AS type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r', 'p', 'v') AND n.nspname IN ('dbo', 'public');
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::integer AS object_id, a.attname::text AS name FROM pg_attribute a WHERE a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE VIEW sys.server_principals AS SELECT rolname::text AS name FROM pg_roles;
GRANT SELECT ON ALL TABLES IN SCHEMA sys TO PUBLIC;

-- Logins are roles of the server; a user of a database is a login with rights in it.
CREATE OR REPLACE FUNCTION dbo.sp_addlogin(loginame text, passwd text, defdb text DEFAULT NULL) RETURNS void AS $$
BEGIN EXECUTE format('CREATE ROLE %I LOGIN PASSWORD %L', lower(loginame), passwd); END$$ LANGUAGE plpgsql;
CREATE OR REPLACE FUNCTION dbo.sp_droplogin(loginame text) RETURNS void AS $$
BEGIN EXECUTE format('DROP ROLE IF EXISTS %I', lower(loginame)); END$$ LANGUAGE plpgsql;
CREATE OR REPLACE FUNCTION dbo.sp_adduser(loginame text, name_in_db text DEFAULT NULL, grpname text DEFAULT NULL) RETURNS void AS $$
BEGIN
  EXECUTE format('GRANT CONNECT ON DATABASE %I TO %I', current_database(), lower(loginame));
  EXECUTE format('GRANT USAGE ON SCHEMA dbo, public TO %I', lower(loginame));
END$$ LANGUAGE plpgsql;
CREATE OR REPLACE FUNCTION dbo.sp_addrolemember(rolename text, membername text) RETURNS void AS $$
DECLARE rights text := CASE lower(rolename) WHEN 'db_datareader' THEN 'SELECT' WHEN 'db_datawriter' THEN 'INSERT, UPDATE, DELETE' ELSE 'ALL' END;
BEGIN
  EXECUTE format('GRANT %s ON ALL TABLES IN SCHEMA dbo, public TO %I', rights, lower(membername));
  IF lower(rolename) <> 'db_datareader' THEN
    EXECUTE format('GRANT USAGE ON ALL SEQUENCES IN SCHEMA dbo, public TO %I', lower(membername));
  END IF;
END$$ LANGUAGE plpgsql;
CREATE OR REPLACE FUNCTION dbo.sp_dropuser(name_in_db text) RETURNS void AS $$
BEGIN EXECUTE format('DROP OWNED BY %I', lower(name_in_db)); END$$ LANGUAGE plpgsql;
