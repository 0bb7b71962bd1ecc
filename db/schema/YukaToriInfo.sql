-- The takeoff lines (tori) of the slabs, by input kind (INPUT_KBN).
CREATE TABLE YukaToriInfo (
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
    [SHUKEI_KAI_CD] TEXT,
    [KOZO_DOMA_SHIJI] TEXT,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
