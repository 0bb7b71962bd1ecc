-- The column extra-thickness criteria.
CREATE TABLE HashiraMashiuchiKijun (
    [KEY] INTEGER,
    [SHUKIN_NM] TEXT,
    [SHUKIN_TEI_LEN_SHIKI] TEXT
);
