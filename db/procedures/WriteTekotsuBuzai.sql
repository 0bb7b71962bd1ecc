-- The steel kinds: replaces all of them, where it gives any.
DELETE FROM SZaishu WHERE EXISTS (SELECT 1 FROM UdtSZaishu);
INSERT INTO SZaishu ([ZAISHU_CD], [SENTAKU_FLG])
    SELECT [ZAISHU_CD], [SENTAKU_FLG] FROM UdtSZaishu ORDER BY rowid;
-- The steel materials and their unit weights: replaces all of them, where it gives any.
DELETE FROM SZairyo WHERE EXISTS (SELECT 1 FROM UdtSZairyo);
INSERT INTO SZairyo ([SIZE_A], [SIZE_B], [SIZE_C], [SIZE_D], [ZAISHU_CD], [TANI_JURYO])
    SELECT [SIZE_A], [SIZE_B], [SIZE_C], [SIZE_D], [ZAISHU_CD], [TANI_JURYO] FROM UdtSZairyo ORDER BY rowid;
-- The steel grades: replaces all of them, where it gives any.
DELETE FROM SZaishitsu WHERE EXISTS (SELECT 1 FROM UdtSZaishitsu);
INSERT INTO SZaishitsu ([ZAISHITSU_CD], [ZAISHITSU_NM], [SENTAKU_FLG])
    SELECT [ZAISHITSU_CD], [ZAISHITSU_NM], [SENTAKU_FLG] FROM UdtSZaishitsu ORDER BY rowid;
-- The automatic unit weights of steel sections: replaces all of them, where it gives any.
DELETE FROM SJidotanju WHERE EXISTS (SELECT 1 FROM UdtSJidotanju);
INSERT INTO SJidotanju ([BB_FLG], [BB_HIJU], [BH_FLG], [BH_HIJU], [BT_FLG], [BT_HIJU], [BX_FLG], [BX_HIJU], [BY_FLG], [BY_HIJU], [CON_GEN_FLG], [CON_GEN_HIJU])
    SELECT [BB_FLG], [BB_HIJU], [BH_FLG], [BH_HIJU], [BT_FLG], [BT_HIJU], [BX_FLG], [BX_HIJU], [BY_FLG], [BY_HIJU], [CON_GEN_FLG], [CON_GEN_HIJU] FROM UdtSJidotanju ORDER BY rowid;
