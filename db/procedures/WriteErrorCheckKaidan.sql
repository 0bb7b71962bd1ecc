-- The input check (CheckInputData) of the stairs: adds a row to the error list (ErrorList) for each problem that it finds.
-- KaidanList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KaidanList', l.[KEY], 11, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.ATSU, 0) <= 0 THEN 'The size (ATSU) is missing.'
    END
FROM KaidanList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.ATSU, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- KaidanToriInfo: a takeoff row whose symbol is not in the list (KaidanList) is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KaidanToriInfo', t.TORI_KEY, 11, NULL, t.KIGO, 'WARNING', 'The symbol ' || t.KIGO || ' is not in the list.'
FROM KaidanToriInfo t WHERE IFNULL(t.KIGO, '') <> '' AND NOT EXISTS (SELECT 1 FROM KaidanList l WHERE l.KIGO = t.KIGO)
ORDER BY t.TORI_KEY;
