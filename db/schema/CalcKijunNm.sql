-- The calculation standards and their names.
CREATE TABLE CalcKijunNm (
    [CALC_KIJUN_CD] TEXT,
    [NM] TEXT
);
