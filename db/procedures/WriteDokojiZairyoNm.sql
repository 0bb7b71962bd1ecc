-- The earthwork material names: replaces all of them.
DELETE FROM DokojiZairyoNm;
INSERT INTO DokojiZairyoNm ([KEY], [ZAIRYO_NM])
    SELECT [KEY], [ZAIRYO_NM] FROM UdtDokojiZairyoNm ORDER BY rowid;
