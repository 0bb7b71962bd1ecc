-- The RC frame totals per material (SumKutaiZairyoBetsu), below ground (CHIKA_CHIJO_KBN 1) and above (2). ZAIRYO_KBN as in BuibetsuShukeihyoChohyoData.
CREATE TABLE RcKutaizairyoShukeiChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [CHIKA_CHIJO_KBN] INTEGER,
    [ZAIRYO_KBN] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [SURYO] NUMERIC
);
