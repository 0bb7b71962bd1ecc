-- SQL Server's detach of a database (run on master): removes it from the catalog of attached databases
-- (DatabaseList of the basic database, R110_BASIC); its files stay. -1 when it is not attached.
DELETE FROM R110_BASIC.DatabaseList WHERE BUKEN_NM = @dbname COLLATE NOCASE;
SELECT CASE WHEN changes() > 0 THEN 0 ELSE -1 END AS RETURN_VALUE;
