-- The slab opening criteria of each calculation standard: replaces those of the CALC_KIJUN_CD that it gives.
DELETE FROM VoidKijun WHERE CALC_KIJUN_CD IN (SELECT CALC_KIJUN_CD FROM UdtVoidKijun);
INSERT INTO VoidKijun ([CALC_KIJUN_CD], [VOID_UWA_TEI_TYPE], [VOID_UWA_TEI_LEN])
    SELECT [CALC_KIJUN_CD], [VOID_UWA_TEI_TYPE], [VOID_UWA_TEI_LEN] FROM UdtVoidKijun ORDER BY rowid;
