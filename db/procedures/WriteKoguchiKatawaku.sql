-- Adds the rows of a calculation to KoguchiKatawaku: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO KoguchiKatawaku ([BAISU], [BUZAI_CD], [CHO_MENSEKI], [CHO_MENSEKI_KEISANSHIKI], [JOIN_BUI_CD], [KAI_SEQ], [KASHO], [KATASHU_CD], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SHUKEI_SAKI_BUI_CD], [TORI_NM], [TOTAL_MENSEKI])
SELECT [BAISU], [BUZAI_CD], [CHO_MENSEKI], [CHO_MENSEKI_KEISANSHIKI], [JOIN_BUI_CD], [KAI_SEQ], [KASHO], [KATASHU_CD], [KIGO], [KUTAI_KBN_CD], [PC_KBN_CD], [PC_KBN_CD_SUB], [PROOF_SEQ], [RENBAN], [SHUKEI_SAKI_BUI_CD], [TORI_NM], [TOTAL_MENSEKI] FROM temp.UdtKoguchiKatawaku;
