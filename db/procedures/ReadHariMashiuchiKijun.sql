-- The beam extra-thickness criteria.
SELECT * FROM HariMashiuchiKijun ORDER BY rowid;
