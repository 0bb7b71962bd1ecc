-- The takeoff lines (tori) of the parapets, by input kind (INPUT_KBN).
CREATE TABLE ParapetToriInfo (
    [TORI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [KIGO] TEXT,
    [TORI_NM] TEXT,
    [KAI_CD_S] TEXT,
    [KAI_CD_E] TEXT,
    [SHUKEI_KAI_CD] TEXT,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
