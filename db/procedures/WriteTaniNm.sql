-- The unit names: replaces all of them.
DELETE FROM TaniNm;
INSERT INTO TaniNm ([TANI_CD], [TANI_NM])
    SELECT [TANI_CD], [TANI_NM] FROM UdtTaniNm ORDER BY rowid;
