-- The additional earthwork items.
CREATE TABLE DokojiTsuikaMeisai (
    [KEY] INTEGER,
    [NM] TEXT
);
