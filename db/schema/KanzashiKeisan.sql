-- The kanzashi bars of the SRC members.
CREATE TABLE KanzashiKeisan (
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
