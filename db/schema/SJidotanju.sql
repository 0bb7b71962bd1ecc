-- The automatic unit weights of steel sections.
CREATE TABLE SJidotanju (
    [BB_FLG] INTEGER,
    [BB_HIJU] NUMERIC,
    [BH_FLG] INTEGER,
    [BH_HIJU] NUMERIC,
    [BT_FLG] INTEGER,
    [BT_HIJU] NUMERIC,
    [BX_FLG] INTEGER,
    [BX_HIJU] NUMERIC,
    [BY_FLG] INTEGER,
    [BY_HIJU] NUMERIC,
    [CON_GEN_FLG] INTEGER,
    [CON_GEN_HIJU] NUMERIC
);
