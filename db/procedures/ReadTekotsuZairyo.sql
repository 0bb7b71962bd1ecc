-- The steel materials and their unit weights.
SELECT * FROM SZairyo ORDER BY rowid;
