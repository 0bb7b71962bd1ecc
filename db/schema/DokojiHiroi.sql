-- The rows of each earthwork takeoff sheet (by DOKOJI_KEY): name, formula, totals and unit.
CREATE TABLE DokojiHiroi (
    [DOKOJI_KEY] INTEGER,
    [HYOJI_JUN] INTEGER,
    [NM] TEXT,
    [CALC_SHIKI] TEXT,
    [TOTAL_SHIJI_S] INTEGER,
    [TOTAL_SHIJI_E] INTEGER,
    [MEMORY_KIGO] TEXT,
    [ZOKUSEI] TEXT,
    [CALC_KEKA] NUMERIC,
    [ROW_TOTAL] NUMERIC,
    [TANI_NM] TEXT,
    [BUI_CD] INTEGER,
    [KAMOKU_CD] TEXT,
    [KAIPAGE_SHIJI] TEXT,
    [SHITA_KEISEN_FLG] INTEGER
);
