-- The criteria values for making the added concrete on beam tops (one row).
SELECT * FROM HariUeMashiuchiSakuseiKijunchi ORDER BY [KEY], rowid LIMIT 1;
