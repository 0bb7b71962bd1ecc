-- Adds the rows of a calculation to KabeSlit: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO KabeSlit ([BUI_CD], [BUZAI_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM])
SELECT [BUI_CD], [BUZAI_CD], [ID], [KABE_ATSU], [KAI_SEQ], [KASHO], [KIGO], [KIGO_PRINT_FLG], [KUTAI_KBN_CD], [LEN], [PC_KBN_CD], [PC_KBN_CD_SUB], [RENBAN], [SLIT_ATSU], [SLIT_NAIGAI_SHIJI], [SUICHOKU_SUIHEI_TYPE], [TORI_NM] FROM temp.UdtKabeSlit;
