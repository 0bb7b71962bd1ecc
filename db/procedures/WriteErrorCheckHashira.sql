-- The input check (CheckInputData) of the columns: adds a row to the error list (ErrorList) for each problem that it finds.
-- HashiraList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'HashiraList', l.[KEY], 6, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.X_DANMEN_SUNPO, 0) <= 0 OR IFNULL(l.Y_DANMEN_SUNPO, 0) <= 0 THEN 'The size (X_DANMEN_SUNPO, Y_DANMEN_SUNPO) is missing.'
    END
FROM HashiraList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.X_DANMEN_SUNPO, 0) <= 0 OR IFNULL(l.Y_DANMEN_SUNPO, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- HashiraHiroi: a takeoff row whose symbol is not in the list (HashiraList) is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'HashiraHiroi', h.TORI_KEY, 6, NULL, h.KIGO, 'WARNING', 'The symbol ' || h.KIGO || ' is not in the list.'
FROM HashiraHiroi h WHERE IFNULL(h.KIGO, '') <> '' AND NOT EXISTS (SELECT 1 FROM HashiraList l WHERE l.KIGO = h.KIGO)
ORDER BY h.TORI_KEY;
