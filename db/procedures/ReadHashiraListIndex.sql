-- The placements of the columns of the property.
SELECT * FROM HashiraListIndex ORDER BY rowid;
