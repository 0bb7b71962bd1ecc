-- The building use names: replaces all of them.
DELETE FROM YoutoNm;
INSERT INTO YoutoNm ([YOTO_CD], [YOTO_NM])
    SELECT [YOTO_CD], [YOTO_NM] FROM UdtYoutoNm ORDER BY rowid;
