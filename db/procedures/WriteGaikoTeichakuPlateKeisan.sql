-- Adds the rows of a calculation to GaikoTeichakuPlateKeisan: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO GaikoTeichakuPlateKeisan ([BAISU], [BUZAI_CD], [GAIKO_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD])
SELECT [BAISU], [BUZAI_CD], [GAIKO_CD], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SUICHOKU_SUIHEI_KBN], [TEKIN_KEI], [TEKIN_TYPE], [TORI_NM], [TOTAL_KOSU], [ZAI_CD] FROM temp.UdtGaikoTeichakuPlateKeisan;
