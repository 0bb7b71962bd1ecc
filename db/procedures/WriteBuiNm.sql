-- The member kind names: replaces all of them.
DELETE FROM BuiNm;
INSERT INTO BuiNm ([SEQ], [BUI_MOJI], [HENKO_NM], [BUI_CD], [HYOJUN_NM], [SUICHOKU_SUIHEI_KBN])
    SELECT [SEQ], [BUI_MOJI], [HENKO_NM], [BUI_CD], [HYOJUN_NM], [SUICHOKU_SUIHEI_KBN] FROM UdtBuiNm ORDER BY rowid;
