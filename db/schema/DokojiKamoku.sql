-- The earthwork subjects.
CREATE TABLE DokojiKamoku (
    [DATA_ID] INTEGER,
    [YOT_TANI_NO] INTEGER,
    [KAMOKU_CD] TEXT,
    [KAMOKU_NM] TEXT,
    [CP7_YO_KAMOKU_CD] TEXT
);
