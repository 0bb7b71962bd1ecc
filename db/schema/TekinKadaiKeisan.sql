-- The bar supports (kadai) of the calculation.
CREATE TABLE TekinKadaiKeisan (
    [BUI_CD] INTEGER,
    [BUZAI_CD] INTEGER,
    [HARI_HABA] INTEGER,
    [HARI_SEI] INTEGER,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT,
    [KOSU] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [RENBAN] INTEGER,
    [TORI_NM] TEXT
);
