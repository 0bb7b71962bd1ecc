-- The anchorage and lap lengths of each calculation standard. Those of @CALC_KIJUN_CD, or all where it is null.
SELECT * FROM TeiChakuHyo WHERE @CALC_KIJUN_CD IS NULL OR CALC_KIJUN_CD = @CALC_KIJUN_CD ORDER BY rowid;
