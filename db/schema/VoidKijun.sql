-- The slab opening criteria of each calculation standard.
CREATE TABLE VoidKijun (
    [CALC_KIJUN_CD] TEXT,
    [VOID_UWA_TEI_TYPE] INTEGER,
    [VOID_UWA_TEI_LEN] NUMERIC
);
