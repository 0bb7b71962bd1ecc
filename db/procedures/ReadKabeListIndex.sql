-- The placements of the walls of the property.
SELECT * FROM KabeListIndex ORDER BY rowid;
