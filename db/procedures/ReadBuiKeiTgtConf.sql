-- Which diameters are calculated, per standard and member kind. Those of @KIJUN_CD, or all where it is null.
SELECT * FROM BuiKeiTgtConf WHERE @KIJUN_CD IS NULL OR KIJUN_CD = @KIJUN_CD ORDER BY rowid;
