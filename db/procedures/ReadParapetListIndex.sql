-- The placements of the parapets of the property.
SELECT * FROM ParapetListIndex ORDER BY rowid;
