-- The quantities of the calculation of the exterior members by frame division, member kind and material, for the Compass text.
CREATE TABLE GaikoBuzaiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_MOJI] TEXT,
    [ZAIRYO_NM] TEXT,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
