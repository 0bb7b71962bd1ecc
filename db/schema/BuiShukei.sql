-- The quantities of the calculation by frame division and part (as BuiKaiShukei, all floors together).
CREATE TABLE BuiShukei (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [PC_KBN_CD] TEXT,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
