-- The steel grades of the property.
SELECT * FROM SZaishitsu ORDER BY rowid;
