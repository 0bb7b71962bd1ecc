-- Replaces every takeoff line and row of the miscellaneous materials of one input kind (INPUT_KBN) with those given.
DELETE FROM ZatsuShiryoToriInfo WHERE INPUT_KBN = @INPUT_KBN;
INSERT INTO ZatsuShiryoToriInfo ([TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [BUI_MOJI], [KAI_CD_S], [KAI_CD_E], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [KUTAI_KBN_CD], [KIGO], [TORI_NM], [BUI_MOJI], [KAI_CD_S], [KAI_CD_E], [MEMO], [SEQ] FROM temp.UdtZatsuShiryoToriInfo WHERE IFNULL(UPDATE_CD, '') <> 'D';
DELETE FROM ZatsuShiryoHiroi WHERE INPUT_KBN = @INPUT_KBN;
INSERT INTO ZatsuShiryoHiroi ([TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [MINUS_SHIJI], [KASHO], [LEN_1], [LEN_2], [BAISU], [MEMO], [SEQ])
    SELECT [TORI_KEY], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [ROW_COLOR], [MINUS_SHIJI], [KASHO], [LEN_1], [LEN_2], [BAISU], [MEMO], [SEQ] FROM temp.UdtZatsuShiryoHiroi WHERE IFNULL(UPDATE_CD, '') <> 'D';
