-- The totals per part of the calculation (SumBuiBetsu; TEIJAKU_FLG 1: SumBuiBetsuTeijaku, the bars in stock lengths). ZAIRYO_KBN: 1 concrete (ZAIRYO_CD the strength, m3), 2 formwork (the formwork kind, m2), 3 bars (the grade, TEKIN_KEI the diameter, SURYO as the calculation gives TEKIN_SURYO), 4 pressure welds (TEKIN_KEI the larger diameter, places), 5 mechanical joints (the joint grade, places), 6 wire, 7 welding.
CREATE TABLE BuibetsuShukeihyoChohyoData (
    [TEIJAKU_FLG] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [ZAIRYO_KBN] INTEGER,
    [ZAIRYO_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [SURYO] NUMERIC
);
