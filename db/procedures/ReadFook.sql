-- The hook lengths of the bars, per standard. Those of @KIJUN_CD, or all where it is null.
SELECT * FROM Fook WHERE @KIJUN_CD IS NULL OR KIJUN_CD = @KIJUN_CD ORDER BY rowid;
