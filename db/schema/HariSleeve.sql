-- The sleeves of the beams, under their takeoff rows (HIROI_KEY).
CREATE TABLE HariSleeve (
    [TORI_KEY] INTEGER,
    [HIROI_KEY] INTEGER,
    [HARI_SLEEVE_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT,
    [ROW_COLOR] INTEGER,
    [SLEEVE_KIGO] TEXT,
    [SLEEVE_KASHO] INTEGER,
    [MEMO] TEXT,
    [SEQ] INTEGER
);
