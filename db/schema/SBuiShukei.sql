-- The steel weights by frame division, part, kind and grade (SumTekkotsuBuibetsu).
CREATE TABLE SBuiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [ZAISHU_NM] TEXT,
    [ZAISHITSU_NM] TEXT,
    [SURYO] NUMERIC
);
