-- The quantities of the calculation by frame division and material: concrete by strength, formwork by kind, bars by grade and diameter.
CREATE TABLE KutaiZairyoShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
