-- The placements of the independent foundations of the property.
SELECT * FROM DokuritsuKisoListIndex ORDER BY rowid;
