-- The general rules of the property (one row).
SELECT * FROM Tsusoku ORDER BY [KEY], rowid LIMIT 1;
