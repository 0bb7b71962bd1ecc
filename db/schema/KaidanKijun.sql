-- The stair criteria of each calculation standard.
CREATE TABLE KaidanKijun (
    [CALC_KIJUN_CD] TEXT,
    [NIHEN_UWA_TOSHI_TEI_TYPE] INTEGER
);
