-- The national standards and their names.
CREATE TABLE KuniKijunNm (
    [KUNI_CD] TEXT,
    [KUNI_NM] TEXT
);
