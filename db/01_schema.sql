-- Schema dbo holds the program's objects (the login role's search_path is dbo). What the given
-- T-SQL needs and PostgreSQL can hold as objects is here: isnull, object_id and sys.indexes.
create schema dbo;
create schema sys;
create extension citext schema dbo;

create function dbo.isnull(a anycompatible, b anycompatible) returns anycompatible
    language sql immutable as 'select coalesce(a, b)';

-- OBJECT_ID(N'[dbo].[tName]'): the table's id, or null when there is no such table.
create function dbo.object_id(name text) returns bigint
    language sql stable as $$ select to_regclass(translate(name, '[]', ''))::oid::bigint $$;

-- Index names compare without regard to case, as on SQL Server.
create view sys.indexes as
    select i.indrelid::bigint as object_id, c.relname::dbo.citext as name
    from pg_index i join pg_class c on c.oid = i.indexrelid;
