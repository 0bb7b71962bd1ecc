-- The properties of the external systems (FN, COMPASS, ESCORT) that a property can be matched with (basic database).
CREATE TABLE ExtraBukenList (
    [BUKEN_NO] INTEGER,
    [BUKEN_NM] TEXT,
    [EXTRA_SYSTEM_NAME] TEXT
);
