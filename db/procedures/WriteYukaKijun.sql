-- The slab criteria of each calculation standard: replaces those of the CALC_KIJUN_CD that it gives.
DELETE FROM YukaKijun WHERE CALC_KIJUN_CD IN (SELECT CALC_KIJUN_CD FROM UdtYukaKijun);
INSERT INTO YukaKijun ([CALC_KIJUN_CD], [SLAB_TGT_KEISU_1])
    SELECT [CALC_KIJUN_CD], [SLAB_TGT_KEISU_1] FROM UdtYukaKijun ORDER BY rowid;
-- The slab opening criteria of each calculation standard: replaces those of the CALC_KIJUN_CD that it gives.
DELETE FROM VoidKijun WHERE CALC_KIJUN_CD IN (SELECT CALC_KIJUN_CD FROM UdtVoidKijun);
INSERT INTO VoidKijun ([CALC_KIJUN_CD], [VOID_UWA_TEI_TYPE], [VOID_UWA_TEI_LEN])
    SELECT [CALC_KIJUN_CD], [VOID_UWA_TEI_TYPE], [VOID_UWA_TEI_LEN] FROM UdtVoidKijun ORDER BY rowid;
