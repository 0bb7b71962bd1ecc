-- The slab criteria of each calculation standard.
CREATE TABLE YukaKijun (
    [CALC_KIJUN_CD] TEXT,
    [SLAB_TGT_KEISU_1] NUMERIC
);
