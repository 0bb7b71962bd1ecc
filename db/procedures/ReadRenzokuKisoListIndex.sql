-- The placements of the continuous foundations of the property.
SELECT * FROM RenzokuKisoListIndex ORDER BY rowid;
