-- The outer perimeter parts of the property.
SELECT * FROM GaikoNm ORDER BY rowid;
