-- The outer perimeter part names: replaces all of them.
DELETE FROM GaikoNm;
INSERT INTO GaikoNm ([GAIKO_CD], [GAIKO_NM])
    SELECT [GAIKO_CD], [GAIKO_NM] FROM UdtGaikoNm ORDER BY rowid;
