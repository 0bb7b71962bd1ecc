-- The bar support totals (SumTekinKadai): KOSU supports per part and beam section.
CREATE TABLE TekinKadaiShukeihyoChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [HARI_HABA] INTEGER,
    [HARI_SEI] INTEGER,
    [KOSU] INTEGER
);
