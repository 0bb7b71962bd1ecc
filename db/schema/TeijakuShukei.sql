-- The bars by frame division, grade and diameter: their length (m), their length in stock lengths (m) and its weight (t).
CREATE TABLE TeijakuShukei (
    [KUTAI_KBN_CD] INTEGER,
    [ZAI_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TEKIN_LEN] NUMERIC,
    [TEIJAKU_LEN] NUMERIC,
    [SURYO] NUMERIC
);
