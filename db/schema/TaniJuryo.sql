-- The unit weights of the bars, per standard.
CREATE TABLE TaniJuryo (
    [KIJUN_CD] TEXT,
    [ZAI_CD] TEXT,
    [KEI] INTEGER,
    [JURYO] NUMERIC
);
