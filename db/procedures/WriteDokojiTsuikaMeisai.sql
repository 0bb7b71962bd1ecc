-- The additional earthwork items: replaces all of them.
DELETE FROM DokojiTsuikaMeisai;
INSERT INTO DokojiTsuikaMeisai ([KEY], [NM])
    SELECT [KEY], [NM] FROM UdtDokojiTsuikaMeisai ORDER BY rowid;
