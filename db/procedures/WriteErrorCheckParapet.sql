-- The input check (CheckInputData) of the parapets: adds a row to the error list (ErrorList) for each problem that it finds.
-- ParapetList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'ParapetList', l.[KEY], 14, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.ATSU, 0) <= 0 OR IFNULL(l.TAKASA, 0) <= 0 THEN 'The size (ATSU, TAKASA) is missing.'
    END
FROM ParapetList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.ATSU, 0) <= 0 OR IFNULL(l.TAKASA, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- ParapetToriInfo: a takeoff row whose symbol is not in the list (ParapetList) is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'ParapetToriInfo', t.TORI_KEY, 14, NULL, t.KIGO, 'WARNING', 'The symbol ' || t.KIGO || ' is not in the list.'
FROM ParapetToriInfo t WHERE IFNULL(t.KIGO, '') <> '' AND NOT EXISTS (SELECT 1 FROM ParapetList l WHERE l.KIGO = t.KIGO)
ORDER BY t.TORI_KEY;
