-- Docking of the takeoffs (ZatsuShiryoToriInfo, ZatsuShiryoHiroi): the rows marked 'I' (renumbered by the service) are added to the stored ones;
-- the other rows given stay out.
INSERT INTO ZatsuShiryoToriInfo ([TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [BUI_MOJI], [KAI_CD_S], [KAI_CD_E], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [BUI_MOJI], [KAI_CD_S], [KAI_CD_E], [MEMO], [SEQ] FROM UdtZatsuShiryoToriInfo WHERE UPDATE_CD = 'I' ORDER BY rowid;
INSERT INTO ZatsuShiryoHiroi ([TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [MINUS_SHIJI], [KASHO], [LEN_1], [LEN_2], [BAISU], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [MINUS_SHIJI], [KASHO], [LEN_1], [LEN_2], [BAISU], [MEMO], [SEQ] FROM UdtZatsuShiryoHiroi WHERE UPDATE_CD = 'I' ORDER BY rowid;
