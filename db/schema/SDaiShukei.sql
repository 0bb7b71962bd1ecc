-- The steel weights by frame division, kind and grade (SumTekkotsuDai).
CREATE TABLE SDaiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [ZAISHU_NM] TEXT,
    [ZAISHITSU_NM] TEXT,
    [SURYO] NUMERIC
);
