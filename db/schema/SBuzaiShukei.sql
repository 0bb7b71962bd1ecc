-- The steel weights of the calculation by frame division, member and grade.
CREATE TABLE SBuzaiShukei (
    [KUTAI_KBN_CD] INTEGER,
    [BUZAI_NM] TEXT,
    [ZAISHITSU_NM] TEXT,
    [SURYO] NUMERIC
);
