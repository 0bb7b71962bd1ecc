-- The earthwork subjects: replaces all of them.
DELETE FROM DokojiKamoku;
INSERT INTO DokojiKamoku ([DATA_ID], [YOT_TANI_NO], [KAMOKU_CD], [KAMOKU_NM], [CP7_YO_KAMOKU_CD])
    SELECT [DATA_ID], [YOT_TANI_NO], [KAMOKU_CD], [KAMOKU_NM], [CP7_YO_KAMOKU_CD] FROM UdtDokojiKamoku ORDER BY rowid;
