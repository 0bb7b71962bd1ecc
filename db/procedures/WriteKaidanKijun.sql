-- The stair criteria of each calculation standard: replaces those of the CALC_KIJUN_CD that it gives.
DELETE FROM KaidanKijun WHERE CALC_KIJUN_CD IN (SELECT CALC_KIJUN_CD FROM UdtKaidanKijun);
INSERT INTO KaidanKijun ([CALC_KIJUN_CD], [NIHEN_UWA_TOSHI_TEI_TYPE])
    SELECT [CALC_KIJUN_CD], [NIHEN_UWA_TOSHI_TEI_TYPE] FROM UdtKaidanKijun ORDER BY rowid;
