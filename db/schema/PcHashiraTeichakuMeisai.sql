-- The anchorage details of the precast columns.
CREATE TABLE PcHashiraTeichakuMeisai (
    [HARI_KIGO] TEXT,
    [HARI_TORI_NM] TEXT,
    [HASHIRA_KAI_SEQ] INTEGER,
    [HASHIRA_KIGO] TEXT,
    [ID] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [RENBAN] INTEGER,
    [TEKIN_HON] INTEGER,
    [TEKIN_KEI] INTEGER,
    [TEKIN_LEN] NUMERIC,
    [TEKIN_SURYO_METER] NUMERIC,
    [ZAI_CD] TEXT
);
