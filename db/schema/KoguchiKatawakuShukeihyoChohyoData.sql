-- The end formwork totals (SumKoguchiKatawaku): MENSEKI m2 per part that it counts for, formwork kind and precast kind.
CREATE TABLE KoguchiKatawakuShukeihyoChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [SHUKEI_SAKI_BUI_CD] INTEGER,
    [KATASHU_CD] TEXT,
    [PC_KBN_CD] TEXT,
    [MENSEKI] NUMERIC
);
