-- The unit names.
CREATE TABLE TaniNm (
    [TANI_CD] INTEGER,
    [TANI_NM] TEXT
);
