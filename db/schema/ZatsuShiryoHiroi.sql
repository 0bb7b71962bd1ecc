-- The takeoff rows (hiroi) of the miscellaneous materials, under their lines (TORI_KEY).
CREATE TABLE ZatsuShiryoHiroi (
    [TORI_KEY] INTEGER,
    [HIROI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [MINUS_SHIJI] TEXT,
    [KASHO] INTEGER,
    [LEN_1] NUMERIC,
    [LEN_2] NUMERIC,
    [BAISU] INTEGER,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
