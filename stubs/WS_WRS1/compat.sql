-- Stands in for SQL Server's built-ins that the screens' T-SQL calls, so PostgreSQL runs it as written.
create or replace function public.isnull(anycompatible, anycompatible) returns anycompatible
  language sql immutable as 'select coalesce($1, $2)';
create or replace function public.charindex(text, text) returns integer
  language sql immutable as 'select strpos($2, $1)';
create or replace function public.len(text) returns integer
  language sql immutable as 'select length(rtrim($1))';
create or replace function public.getdate() returns text
  language sql stable as $$select to_char(localtimestamp, 'YYYY-MM-DD HH24:MI:SS')$$;
create or replace function public.str(float8, integer default 10, integer default 0) returns text
  language sql immutable as 'select lpad(round($1::numeric, $3)::text, $2)';
-- string + string (char columns, literals and function results alike)
create or replace function public.tsql_concat(text, text) returns text
  language sql immutable as 'select $1 || $2';
drop operator if exists public.+ (text, text);
create operator public.+ (leftarg = text, rightarg = text, function = public.tsql_concat);
