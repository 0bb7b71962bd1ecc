-- Whether a database is attached: -1 when it is not, 0 when it is and its file is there, 1 (Exist) when it
-- is attached but its file is gone (it has to be attached again).
SELECT CASE
    WHEN NOT EXISTS (SELECT 1 FROM DatabaseList WHERE BUKEN_NM = @DB_MEISHO COLLATE NOCASE) THEN -1
    WHEN EXISTS (SELECT 1 FROM DatabaseList WHERE BUKEN_NM = @DB_MEISHO COLLATE NOCASE AND FILE_EXISTS(BUKEN_FOLDER) = 1) THEN 0
    ELSE 1 END AS RETURN_VALUE;
