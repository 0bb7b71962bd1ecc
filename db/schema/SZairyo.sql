-- The steel materials and their unit weights.
CREATE TABLE SZairyo (
    [SIZE_A] NUMERIC,
    [SIZE_B] NUMERIC,
    [SIZE_C] NUMERIC,
    [SIZE_D] NUMERIC,
    [ZAISHU_CD] TEXT,
    [TANI_JURYO] NUMERIC
);
