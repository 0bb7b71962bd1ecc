-- The earthwork subjects.
SELECT * FROM DokojiKamoku ORDER BY rowid;
