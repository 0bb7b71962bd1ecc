-- The building use names.
CREATE TABLE YoutoNm (
    [YOTO_CD] INTEGER,
    [YOTO_NM] TEXT
);
