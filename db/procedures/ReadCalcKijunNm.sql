-- The calculation standards and their names.
SELECT * FROM CalcKijunNm ORDER BY rowid;
