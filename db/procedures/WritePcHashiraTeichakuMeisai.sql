-- Adds the rows of a calculation to PcHashiraTeichakuMeisai: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO PcHashiraTeichakuMeisai ([HARI_KIGO], [HARI_TORI_NM], [HASHIRA_KAI_SEQ], [HASHIRA_KIGO], [ID], [KUTAI_KBN_CD], [RENBAN], [TEKIN_HON], [TEKIN_KEI], [TEKIN_LEN], [TEKIN_SURYO_METER], [ZAI_CD])
SELECT [HARI_KIGO], [HARI_TORI_NM], [HASHIRA_KAI_SEQ], [HASHIRA_KIGO], [ID], [KUTAI_KBN_CD], [RENBAN], [TEKIN_HON], [TEKIN_KEI], [TEKIN_LEN], [TEKIN_SURYO_METER], [ZAI_CD] FROM temp.UdtPcHashiraTeichakuMeisai;
