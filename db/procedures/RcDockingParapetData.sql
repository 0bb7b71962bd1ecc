-- Docking of the takeoffs (ParapetToriInfo, ParapetHiroi): the rows marked 'I' (renumbered by the service) are added to the stored ones;
-- the other rows given stay out.
INSERT INTO ParapetToriInfo ([TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [KAI_CD_S], [KAI_CD_E], [SHUKEI_KAI_CD], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [KAI_CD_S], [KAI_CD_E], [SHUKEI_KAI_CD], [MEMO], [SEQ] FROM UdtParapetToriInfo WHERE UPDATE_CD = 'I' ORDER BY rowid;
INSERT INTO ParapetHiroi ([TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [ID], [JOIN_KIGO_HIDARI], [JOIN_KIGO_MIGI], [KATASHU_CD_MEN_1], [KATASHU_CD_MEN_2], [CORNER_KASHO], [SPAN], [AGO_TOME_KASHO], [PR_KASHO], [TAKASA], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [ID], [JOIN_KIGO_HIDARI], [JOIN_KIGO_MIGI], [KATASHU_CD_MEN_1], [KATASHU_CD_MEN_2], [CORNER_KASHO], [SPAN], [AGO_TOME_KASHO], [PR_KASHO], [TAKASA], [MEMO], [SEQ] FROM UdtParapetHiroi WHERE UPDATE_CD = 'I' ORDER BY rowid;
