-- The stop formwork of the calculation.
CREATE TABLE TomeKatawaku (
    [BUI_CD] INTEGER,
    [ID] INTEGER,
    [KAI_SEQ] INTEGER,
    [KASHO] INTEGER,
    [KIGO] TEXT,
    [KOGUCHI_LEN] NUMERIC,
    [KUTAI_KBN_CD] INTEGER,
    [RENBAN] INTEGER,
    [SHUCHO] NUMERIC,
    [TORI_NM] TEXT,
    [X_SUNPO] NUMERIC,
    [YUKAATSU] INTEGER,
    [Y_SUNPO] NUMERIC
);
