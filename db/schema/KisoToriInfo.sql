-- The takeoff lines (tori) of the foundations, by input kind (INPUT_KBN).
CREATE TABLE KisoToriInfo (
    [TORI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [KIGO] TEXT,
    [KAI_CD] TEXT,
    [TORI_NM] TEXT,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
