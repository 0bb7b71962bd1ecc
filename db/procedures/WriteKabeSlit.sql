-- Stores the rows of a calculation in KabeSlit.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM KabeSlit WHERE EXISTS (SELECT 1 FROM temp.UdtKabeSlit u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(KabeSlit.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(KabeSlit.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(KabeSlit.[KIGO], ''));
INSERT INTO KabeSlit ([BUI_CD], [BUZAI_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM])
SELECT [BUI_CD], [BUZAI_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM] FROM temp.UdtKabeSlit;
