-- The totals per part and floor of the calculation (SumBuiKaiBetsu; TEIJAKU_FLG 1: SumBuiKaiBetsuTeijaku), with the precast kind (PC_KBN_CD, empty for RC). ZAIRYO_KBN as in BuibetsuShukeihyoChohyoData.
CREATE TABLE BuiKaibetsuShukeihyoChohyoData (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [ZAIRYO_KBN] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [SURYO] NUMERIC
);
