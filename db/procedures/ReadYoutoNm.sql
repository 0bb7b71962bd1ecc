-- The building use names.
SELECT * FROM YoutoNm ORDER BY rowid;
