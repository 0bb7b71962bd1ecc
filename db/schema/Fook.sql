-- The hook lengths of the bars, per standard.
CREATE TABLE Fook (
    [KIJUN_CD] TEXT,
    [ZAI_CD] TEXT,
    [KEI] INTEGER,
    [FOOK_LEN] NUMERIC
);
