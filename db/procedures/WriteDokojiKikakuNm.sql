-- The earthwork specification names: replaces all of them.
DELETE FROM DokojiKikakuNm;
INSERT INTO DokojiKikakuNm ([KEY], [KIKAKU_NM])
    SELECT [KEY], [KIKAKU_NM] FROM UdtDokojiKikakuNm ORDER BY rowid;
