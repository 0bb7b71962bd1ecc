-- The wall extra-thickness criteria.
CREATE TABLE KabeMashiuchiKijun (
    [KEY] INTEGER,
    [YOKO_NM] TEXT
);
