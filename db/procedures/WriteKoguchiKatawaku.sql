-- Stores the rows of a calculation in KoguchiKatawaku.
-- The rows of the members that the calculation brings replace their earlier rows (KAI_SEQ, KIGO).
DELETE FROM KoguchiKatawaku WHERE EXISTS (SELECT 1 FROM temp.UdtKoguchiKatawaku u WHERE IFNULL(u.[KAI_SEQ], 0) = IFNULL(KoguchiKatawaku.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(KoguchiKatawaku.[KIGO], ''));
INSERT INTO KoguchiKatawaku ([BAISU], [BUZAI_CD], [CHO_MENSEKI], [CHO_MENSEKI_KEISANSHIKI], [JOIN_BUI_CD], [KAI_SEQ], [KASHO], [KATASHU_CD], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SHUKEI_SAKI_BUI_CD], [TORI_NM], [TOTAL_MENSEKI])
SELECT [BAISU], [BUZAI_CD], [CHO_MENSEKI], [CHO_MENSEKI_KEISANSHIKI], [JOIN_BUI_CD], [KAI_SEQ], [KASHO], [KATASHU_CD], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SHUKEI_SAKI_BUI_CD], [TORI_NM], [TOTAL_MENSEKI] FROM temp.UdtKoguchiKatawaku;
