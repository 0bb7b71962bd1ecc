-- The structure names.
CREATE TABLE KozoNm (
    [KOZO_CD] INTEGER,
    [KOZO_NM] TEXT
);
