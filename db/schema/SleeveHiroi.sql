-- The takeoff rows (hiroi) of the sleeves, under their lines (TORI_KEY).
CREATE TABLE SleeveHiroi (
    [TORI_KEY] INTEGER,
    [HIROI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT
);
