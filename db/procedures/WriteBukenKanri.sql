-- The management table of properties: UPDATE_CD 'I' adds a row (a new BUKEN_NO where it has none or its number is taken, as by a copy), 'U' updates the row of its BUKEN_NO, 'D' deletes it.
DELETE FROM BukenKanri WHERE BUKEN_NO IN (SELECT BUKEN_NO FROM UdtBukenKanri WHERE UPDATE_CD = 'D');
UPDATE BukenKanri SET BUKEN_NM = u.BUKEN_NM, BUKEN_FOLDER = u.BUKEN_FOLDER, UPDATE_DT = COALESCE(u.UPDATE_DT, datetime('now', 'localtime')),
        BUKEN_KANRI_NO = u.BUKEN_KANRI_NO, BIKO = u.BIKO, BUKEN_COLOR = u.BUKEN_COLOR, USER_NM = u.USER_NM
    FROM UdtBukenKanri u WHERE u.UPDATE_CD = 'U' AND u.BUKEN_NO = BukenKanri.BUKEN_NO;
INSERT INTO BukenKanri (BUKEN_NO, BUKEN_NM, BUKEN_FOLDER, UPDATE_DT, BUKEN_KANRI_NO, BIKO, BUKEN_COLOR, USER_NM)
    SELECT CASE WHEN BUKEN_NO IN (SELECT BUKEN_NO FROM BukenKanri) THEN NULL ELSE NULLIF(BUKEN_NO, 0) END, BUKEN_NM, BUKEN_FOLDER, COALESCE(UPDATE_DT, datetime('now', 'localtime')), BUKEN_KANRI_NO, BIKO, BUKEN_COLOR, USER_NM
    FROM UdtBukenKanri WHERE UPDATE_CD = 'I';
