-- The calculation conditions of the property.
SELECT * FROM KeisanJoken ORDER BY rowid;
