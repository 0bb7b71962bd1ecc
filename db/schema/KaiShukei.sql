-- The quantities of the calculation by frame division and floor (as BuiKaiShukei, all parts together).
CREATE TABLE KaiShukei (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
