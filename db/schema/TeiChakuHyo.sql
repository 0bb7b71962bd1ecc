-- The anchorage and lap lengths of each calculation standard.
CREATE TABLE TeiChakuHyo (
    [CON_KYODO_CD] TEXT,
    [ZAI_CD] TEXT,
    [L1_TYPE] INTEGER,
    [L1_KBAI] INTEGER,
    [L1_LEN] NUMERIC,
    [L2_TYPE] INTEGER,
    [L2_KBAI] INTEGER,
    [L2_LEN] NUMERIC,
    [L3_TYPE] INTEGER,
    [L3_KBAI] INTEGER,
    [L3_LEN] NUMERIC,
    [L4_TYPE] INTEGER,
    [L4_KBAI] INTEGER,
    [L4_LEN] NUMERIC,
    [L4_AND_KBAI] INTEGER,
    [L4_AND_LEN] NUMERIC,
    [L1H_KBAI] INTEGER,
    [L2H_KBAI] INTEGER,
    [LA_KBAI] INTEGER,
    [LB_KBAI] INTEGER,
    [CALC_KIJUN_CD] TEXT
);
