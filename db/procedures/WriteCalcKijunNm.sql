-- The calculation standards and their names: replaces all of them.
DELETE FROM CalcKijunNm;
INSERT INTO CalcKijunNm ([CALC_KIJUN_CD], [NM])
    SELECT [CALC_KIJUN_CD], [NM] FROM UdtCalcKijunNm ORDER BY rowid;
