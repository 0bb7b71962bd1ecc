-- The rows of the calculation for the adjustments (kosho).
CREATE TABLE Kosho (
    [BUI_CD] INTEGER,
    [BUZAI_CD] INTEGER,
    [CALC_SHIKI] TEXT,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT,
    [KUTAI_KBN_CD] INTEGER,
    [RENBAN] INTEGER,
    [SURYO] NUMERIC,
    [TORI_NM] TEXT,
    [WAKU_FLG] INTEGER
);
