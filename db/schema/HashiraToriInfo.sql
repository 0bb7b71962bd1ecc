-- The takeoff lines (tori) of the columns, by input kind (INPUT_KBN).
CREATE TABLE HashiraToriInfo (
    [TORI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [TORI_NM] TEXT,
    [TORI_BAISU] INTEGER,
    [MAHASHIRA_KBN] TEXT,
    [PLATE_CHUKYAKU_SHIJI] TEXT,
    [PLATE_CHUTO_SHIJI] TEXT,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
