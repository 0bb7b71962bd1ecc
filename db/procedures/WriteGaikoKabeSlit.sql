-- Stores the rows of a calculation in GaikoKabeSlit.
-- The rows of the members that the calculation brings replace their earlier rows (KAI_SEQ, KIGO).
DELETE FROM GaikoKabeSlit WHERE EXISTS (SELECT 1 FROM temp.UdtGaikoKabeSlit u WHERE IFNULL(u.[KAI_SEQ], 0) = IFNULL(GaikoKabeSlit.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(GaikoKabeSlit.[KIGO], ''));
INSERT INTO GaikoKabeSlit ([BUZAI_CD], [GAIKO_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM])
SELECT [BUZAI_CD], [GAIKO_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM] FROM temp.UdtGaikoKabeSlit;
