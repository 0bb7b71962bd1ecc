-- The steel materials of the property.
SELECT * FROM SZaishu ORDER BY rowid;
