-- The general slab list: UPDATE_CD 'I' adds a row (the next KEY where it has none), 'U' replaces the row of its KEY, 'D' deletes it; rows without UPDATE_CD stay as stored.
DELETE FROM YukaHanyoList WHERE [KEY] IN (SELECT [KEY] FROM UdtYukaHanyoList WHERE UPDATE_CD IN ('U', 'D'));
INSERT INTO YukaHanyoList ([KEY], [HYOJI_JUN], [SEQ], [BUI_MOJI], [KIGO], [KAI_CD_S], [KAI_CD_E], [CON_KYODO_CD], [KATASHU_CD], [KATA_SHIJI_KBN], [ATSU], [SHIRYO_MENSEKI], [KOGUCHI_WAKU_LEN], [NM], [TEKIN_ZAI_CD], [KEI], [TEKIN_LEN], [TEI_LEN_SHIKI], [TGT_LEN_SHIKI], [TGT_KASHO], [HON], [BAISU], [ROW_COLOR], [KIGO_PRINT_FLG], [SHUKEI_BUI_MOJI], [MEMO])
    SELECT COALESCE([KEY], (SELECT IFNULL(MAX([KEY]), 0) FROM YukaHanyoList) + ROW_NUMBER() OVER (ORDER BY [KEY] IS NOT NULL, [KEY])),
        [HYOJI_JUN],
        [SEQ],
        [BUI_MOJI],
        [KIGO],
        [KAI_CD_S],
        [KAI_CD_E],
        [CON_KYODO_CD],
        [KATASHU_CD],
        [KATA_SHIJI_KBN],
        [ATSU],
        [SHIRYO_MENSEKI],
        [KOGUCHI_WAKU_LEN],
        [NM],
        [TEKIN_ZAI_CD],
        [KEI],
        [TEKIN_LEN],
        [TEI_LEN_SHIKI],
        [TGT_LEN_SHIKI],
        [TGT_KASHO],
        [HON],
        [BAISU],
        [ROW_COLOR],
        [KIGO_PRINT_FLG],
        [SHUKEI_BUI_MOJI],
        [MEMO]
    FROM UdtYukaHanyoList WHERE UPDATE_CD IN ('I', 'U');
UPDATE YukaHanyoList SET HYOJI_JUN = [KEY] WHERE HYOJI_JUN IS NULL;
-- The display numbers given replace those of their lists.
DELETE FROM ListDispNum WHERE LIST_KBN IN (SELECT LIST_KBN FROM UdtListDispNum);
INSERT INTO ListDispNum (LIST_KBN, DISP_NUM) SELECT LIST_KBN, DISP_NUM FROM UdtListDispNum;
