-- Attaches a database from its file DB_PATH + DB_MEISHO + '.mdf' (SQL Server's CREATE DATABASE ... FOR ATTACH):
-- records it in the catalog (DatabaseList). -1 when the file is missing, or when the name is attached to
-- another file that is still there; an entry of the name whose file is gone is replaced.
DELETE FROM DatabaseList WHERE BUKEN_NM = @DB_MEISHO COLLATE NOCASE AND FILE_EXISTS(BUKEN_FOLDER) = 0
    AND FILE_EXISTS(@DB_PATH || @DB_MEISHO || '.mdf') = 1;
INSERT INTO DatabaseList (BUKEN_NM, BUKEN_FOLDER)
    SELECT @DB_MEISHO, @DB_PATH || @DB_MEISHO || '.mdf'
    WHERE FILE_EXISTS(@DB_PATH || @DB_MEISHO || '.mdf') = 1
        AND NOT EXISTS (SELECT 1 FROM DatabaseList WHERE BUKEN_NM = @DB_MEISHO COLLATE NOCASE);
SELECT CASE WHEN EXISTS (SELECT 1 FROM DatabaseList WHERE BUKEN_NM = @DB_MEISHO COLLATE NOCASE AND BUKEN_FOLDER = @DB_PATH || @DB_MEISHO || '.mdf')
    THEN 0 ELSE -1 END AS RETURN_VALUE;
