-- The void list: UPDATE_CD 'I' adds a row (the next KEY where it has none), 'U' replaces the row of its KEY, 'D' deletes it; rows without UPDATE_CD stay as stored.
DELETE FROM VoidList WHERE [KEY] IN (SELECT [KEY] FROM UdtVoidList WHERE UPDATE_CD IN ('U', 'D'));
INSERT INTO VoidList ([KEY], [HYOJI_JUN], [ROW_COLOR], [KIGO], [KAI_CD_S], [KAI_CD_E], [MEMO])
    SELECT COALESCE([KEY], (SELECT IFNULL(MAX([KEY]), 0) FROM VoidList) + ROW_NUMBER() OVER (ORDER BY [KEY] IS NOT NULL, [KEY])),
        [HYOJI_JUN],
        [ROW_COLOR],
        [KIGO],
        [KAI_CD_S],
        [KAI_CD_E],
        [MEMO]
    FROM UdtVoidList WHERE UPDATE_CD IN ('I', 'U');
UPDATE VoidList SET HYOJI_JUN = [KEY] WHERE HYOJI_JUN IS NULL;
-- The display numbers given replace those of their lists.
DELETE FROM ListDispNum WHERE LIST_KBN IN (SELECT LIST_KBN FROM UdtListDispNum);
INSERT INTO ListDispNum (LIST_KBN, DISP_NUM) SELECT LIST_KBN, DISP_NUM FROM UdtListDispNum;
