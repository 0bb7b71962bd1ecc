-- The placements of the beams of the property.
SELECT * FROM HariListIndex ORDER BY rowid;
