-- The takeoff lines (tori) of the sleeves, by input kind (INPUT_KBN).
CREATE TABLE SleeveToriInfo (
    [TORI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [INPUT_KBN] TEXT
);
