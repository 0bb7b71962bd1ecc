-- The end formwork (m2) by frame division, part (where it is counted), floor and formwork kind.
CREATE TABLE KoguchiKatawakuShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [KATASHU_CD] TEXT,
    [SURYO] NUMERIC
);
