-- The fitting list: UPDATE_CD 'I' adds a row (the next KEY where it has none), 'U' replaces the row of its KEY, 'D' deletes it; rows without UPDATE_CD stay as stored.
DELETE FROM TateguList WHERE [KEY] IN (SELECT [KEY] FROM UdtTateguList WHERE UPDATE_CD IN ('U', 'D'));
INSERT INTO TateguList ([KEY], [SEQ], [KIGO], [TATEGU_KEIJO_TYPE], [SUNPO_W], [SUNPO_H], [SUNPO_A], [SUNPO_B], [ROW_COLOR], [HYOJI_JUN])
    SELECT COALESCE([KEY], (SELECT IFNULL(MAX([KEY]), 0) FROM TateguList) + ROW_NUMBER() OVER (ORDER BY [KEY] IS NOT NULL, [KEY])),
        [SEQ],
        [KIGO],
        [TATEGU_KEIJO_TYPE],
        [SUNPO_W],
        [SUNPO_H],
        [SUNPO_A],
        [SUNPO_B],
        [ROW_COLOR],
        [HYOJI_JUN]
    FROM UdtTateguList WHERE UPDATE_CD IN ('I', 'U');
UPDATE TateguList SET HYOJI_JUN = [KEY] WHERE HYOJI_JUN IS NULL;
-- The display numbers given replace those of their lists.
DELETE FROM ListDispNum WHERE LIST_KBN IN (SELECT LIST_KBN FROM UdtListDispNum);
INSERT INTO ListDispNum (LIST_KBN, DISP_NUM) SELECT LIST_KBN, DISP_NUM FROM UdtListDispNum;
