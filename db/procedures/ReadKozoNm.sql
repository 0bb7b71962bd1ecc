-- The structure names.
SELECT * FROM KozoNm ORDER BY rowid;
