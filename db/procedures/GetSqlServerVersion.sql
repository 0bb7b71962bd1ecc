-- The version of the database server: here the SQLite that stands in for it.
SELECT 'SQLite ' || sqlite_version() AS MOJI;
