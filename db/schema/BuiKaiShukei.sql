-- The quantities of the calculation by frame division, part and floor: concrete (BUZAI_CD 1, m3) by strength, formwork (2, m2) by kind, bars (3, t) by grade and diameter (ZAIRYO_CD, TEKIN_KEI). TEIJAKU_FLG 1: the bars counted in stock lengths.
CREATE TABLE BuiKaiShukei (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
