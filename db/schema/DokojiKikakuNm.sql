-- The earthwork specification names.
CREATE TABLE DokojiKikakuNm (
    [KEY] INTEGER,
    [KIKAKU_NM] TEXT
);
