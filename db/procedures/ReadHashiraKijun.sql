-- The column criteria of the property: those of the calculation standard CALC_KIJUN_CD, or all where it is null.
SELECT * FROM HashiraKijun WHERE @CALC_KIJUN_CD IS NULL OR CALC_KIJUN_CD = @CALC_KIJUN_CD ORDER BY rowid;
