-- The takeoff lines (tori) of the miscellaneous members, by input kind (INPUT_KBN).
CREATE TABLE ZatsuToriInfo (
    [TORI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [KIGO] TEXT,
    [TORI_NM] TEXT,
    [BUI_MOJI] TEXT,
    [KAI_CD_S] TEXT,
    [KAI_CD_E] TEXT,
    [TORI_BAISU] INTEGER,
    [PC_KBN] TEXT,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
