-- The welding rod materials: replaces all of them.
DELETE FROM YosetsuZaishu;
INSERT INTO YosetsuZaishu ([YOSETSU_CD], [HYOJUN_NM], [HENKO_NM])
    SELECT [YOSETSU_CD], [HYOJUN_NM], [HENKO_NM] FROM UdtYosetsuZaishu ORDER BY rowid;
