-- The miscellaneous material list: UPDATE_CD 'I' adds a row (the next KEY where it has none), 'U' replaces the row of its KEY, 'D' deletes it; rows without UPDATE_CD stay as stored.
DELETE FROM ZatsuShiryoList WHERE [KEY] IN (SELECT [KEY] FROM UdtZatsuShiryoList WHERE UPDATE_CD IN ('U', 'D'));
INSERT INTO ZatsuShiryoList ([KEY], [HYOJI_JUN], [SEQ], [BUI_MOJI], [KIGO], [KAI_CD_S], [KAI_CD_E], [TANI_SHIJI_KBN], [KIJUN_SUNPO_LEN_1], [KIJUN_SUNPO_LEN_2], [CON_KYODO_CD], [CON_SURYO], [KATASHU_CD], [WAKU_SURYO], [BUZAI_SHUBETSU_KBN], [NM], [SPIRAL_KBN], [TEKIN_ZAI_CD], [KEI_1], [KEI_2], [TEKIN_LEN], [TEI_LEN_SHIKI], [TGT_LEN_SHIKI], [TGT_KASHO], [HON], [KASHO], [BAISU], [ROW_COLOR], [MEMO])
    SELECT COALESCE([KEY], (SELECT IFNULL(MAX([KEY]), 0) FROM ZatsuShiryoList) + ROW_NUMBER() OVER (ORDER BY [KEY] IS NOT NULL, [KEY])),
        [HYOJI_JUN],
        [SEQ],
        [BUI_MOJI],
        [KIGO],
        [KAI_CD_S],
        [KAI_CD_E],
        [TANI_SHIJI_KBN],
        [KIJUN_SUNPO_LEN_1],
        [KIJUN_SUNPO_LEN_2],
        [CON_KYODO_CD],
        [CON_SURYO],
        [KATASHU_CD],
        [WAKU_SURYO],
        [BUZAI_SHUBETSU_KBN],
        [NM],
        [SPIRAL_KBN],
        [TEKIN_ZAI_CD],
        [KEI_1],
        [KEI_2],
        [TEKIN_LEN],
        [TEI_LEN_SHIKI],
        [TGT_LEN_SHIKI],
        [TGT_KASHO],
        [HON],
        [KASHO],
        [BAISU],
        [ROW_COLOR],
        [MEMO]
    FROM UdtZatsuShiryoList WHERE UPDATE_CD IN ('I', 'U');
UPDATE ZatsuShiryoList SET HYOJI_JUN = [KEY] WHERE HYOJI_JUN IS NULL;
-- The display numbers given replace those of their lists.
DELETE FROM ListDispNum WHERE LIST_KBN IN (SELECT LIST_KBN FROM UdtListDispNum);
INSERT INTO ListDispNum (LIST_KBN, DISP_NUM) SELECT LIST_KBN, DISP_NUM FROM UdtListDispNum;
