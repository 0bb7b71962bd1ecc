-- The earthwork material names.
CREATE TABLE DokojiZairyoNm (
    [KEY] INTEGER,
    [ZAIRYO_NM] TEXT
);
