-- The quantities of the calculation of the exterior members by frame division, exterior kind and floor (as BuiKaiShukei).
CREATE TABLE GaikoBuiKaiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [GAIKO_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
