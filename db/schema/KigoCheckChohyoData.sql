-- The totals per part, floor and symbol (SumCheckBuiKaiKigoBetsu): KASHO members of the symbol, their quantities. ZAIRYO_KBN as in BuibetsuShukeihyoChohyoData.
CREATE TABLE KigoCheckChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT,
    [PC_KBN_CD] TEXT,
    [KASHO] INTEGER,
    [ZAIRYO_KBN] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [SURYO] NUMERIC
);
