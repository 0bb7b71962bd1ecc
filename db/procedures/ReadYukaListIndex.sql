-- The placements of the slabs of the property.
SELECT * FROM YukaListIndex ORDER BY rowid;
