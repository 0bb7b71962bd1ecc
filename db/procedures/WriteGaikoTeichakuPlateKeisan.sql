-- Stores the rows of a calculation in GaikoTeichakuPlateKeisan.
-- The rows of the members that the calculation brings replace their earlier rows (KAI_SEQ, KIGO).
DELETE FROM GaikoTeichakuPlateKeisan WHERE EXISTS (SELECT 1 FROM temp.UdtGaikoTeichakuPlateKeisan u WHERE IFNULL(u.[KAI_SEQ], 0) = IFNULL(GaikoTeichakuPlateKeisan.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(GaikoTeichakuPlateKeisan.[KIGO], ''));
INSERT INTO GaikoTeichakuPlateKeisan ([BAISU], [BUZAI_CD], [GAIKO_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD])
SELECT [BAISU], [BUZAI_CD], [GAIKO_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD] FROM temp.UdtGaikoTeichakuPlateKeisan;
