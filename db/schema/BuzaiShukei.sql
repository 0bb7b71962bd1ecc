-- The quantities of the calculation by frame division, member kind and material, for the Compass text (TEIJAKU_FLG 1: the bars counted in stock lengths).
CREATE TABLE BuzaiShukei (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_MOJI] TEXT,
    [ZAIRYO_NM] TEXT,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
