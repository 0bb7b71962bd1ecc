-- The concrete strengths of the property.
SELECT * FROM ConKyodo ORDER BY rowid;
