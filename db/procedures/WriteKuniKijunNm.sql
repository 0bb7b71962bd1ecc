-- The national standards and their names: replaces all of them.
DELETE FROM KuniKijunNm;
INSERT INTO KuniKijunNm ([KUNI_CD], [KUNI_NM])
    SELECT [KUNI_CD], [KUNI_NM] FROM UdtKuniKijunNm ORDER BY rowid;
