-- The totals per floor of the calculation (SumKaiBetsu; TEIJAKU_FLG 1: SumKaiBetsuTeijaku). ZAIRYO_KBN as in BuibetsuShukeihyoChohyoData.
CREATE TABLE KaibetsuShukeihyoChohyoData (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [ZAIRYO_KBN] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [SURYO] NUMERIC
);
