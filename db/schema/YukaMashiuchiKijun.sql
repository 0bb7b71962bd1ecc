-- The slab extra-thickness criteria.
CREATE TABLE YukaMashiuchiKijun (
    [KEY] INTEGER,
    [TOSHI_TEI_LEN_SHIKI] TEXT
);
