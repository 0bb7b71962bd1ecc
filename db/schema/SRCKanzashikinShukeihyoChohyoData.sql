-- The SRC hairpin bar totals (SumKanzashi): KOSU per part and beam section.
CREATE TABLE SRCKanzashikinShukeihyoChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [HARI_HABA] INTEGER,
    [HARI_SEI] INTEGER,
    [KOSU] INTEGER
);
