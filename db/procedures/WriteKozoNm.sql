-- The structure names: replaces all of them.
DELETE FROM KozoNm;
INSERT INTO KozoNm ([KOZO_CD], [KOZO_NM])
    SELECT [KOZO_CD], [KOZO_NM] FROM UdtKozoNm ORDER BY rowid;
