-- The check list by symbol: the quantities of the calculation by frame division, part, floor and symbol (as BuiKaiShukei).
CREATE TABLE BuiKaiKigoShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT,
    [BUZAI_CD] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TANI_NM] TEXT,
    [SURYO] NUMERIC
);
