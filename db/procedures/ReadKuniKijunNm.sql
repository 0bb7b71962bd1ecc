-- The national standards and their names.
SELECT * FROM KuniKijunNm ORDER BY rowid;
