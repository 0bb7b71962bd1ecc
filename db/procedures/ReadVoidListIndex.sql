-- The placements of the voids of the property.
SELECT * FROM VoidListIndex ORDER BY rowid;
