-- Stores the rows of a calculation in TeichakuPlateKeisan.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM TeichakuPlateKeisan WHERE EXISTS (SELECT 1 FROM temp.UdtTeichakuPlateKeisan u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(TeichakuPlateKeisan.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(TeichakuPlateKeisan.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(TeichakuPlateKeisan.[KIGO], ''));
INSERT INTO TeichakuPlateKeisan ([BAISU], [BUI_CD], [BUZAI_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD])
SELECT [BAISU], [BUI_CD], [BUZAI_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD] FROM temp.UdtTeichakuPlateKeisan;
