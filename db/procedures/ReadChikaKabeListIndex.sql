-- The placements of the underground walls of the property.
SELECT * FROM ChikakabeListIndex ORDER BY rowid;
