-- The earthwork takeoffs of the property; LOGIN_ID is the user who has one open (its lock), KUTAI_KBN_CD the frame division of a drawing's import.
CREATE TABLE DokojiIchiran (
    [DOKOJI_KEY] INTEGER,
    [HIROI_PRINT_TITLE] TEXT,
    [HYOJI_JUN] INTEGER,
    [NM] TEXT,
    [CREATE_DATETIME] TEXT,
    [LOGIN_ID] INTEGER,
    [UPDATE_DATETIME] TEXT,
    [KUTAI_KBN_CD] INTEGER
);
