-- The unit names.
SELECT * FROM TaniNm ORDER BY rowid;
