-- The part names of the property.
SELECT * FROM BuiNm ORDER BY rowid;
