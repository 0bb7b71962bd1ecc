-- The input check (CheckInputData) of the foundations: adds a row to the error list (ErrorList) for each problem that it finds.
-- DokuritsuKisoList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'DokuritsuKisoList', l.[KEY], 1, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.DANMEN_TANPEN_1, 0) <= 0 OR IFNULL(l.DANMEN_CHOHEN_1, 0) <= 0 OR IFNULL(l.DANMEN_TAKASA_1, 0) <= 0 THEN 'The size (DANMEN_TANPEN_1, DANMEN_CHOHEN_1, DANMEN_TAKASA_1) is missing.'
    END
FROM DokuritsuKisoList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.DANMEN_TANPEN_1, 0) <= 0 OR IFNULL(l.DANMEN_CHOHEN_1, 0) <= 0 OR IFNULL(l.DANMEN_TAKASA_1, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- RenzokuKisoList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'RenzokuKisoList', l.[KEY], 2, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.DANMEN_TANPEN_1, 0) <= 0 OR IFNULL(l.DANMEN_TAKASA_1, 0) <= 0 THEN 'The size (DANMEN_TANPEN_1, DANMEN_TAKASA_1) is missing.'
    END
FROM RenzokuKisoList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.DANMEN_TANPEN_1, 0) <= 0 OR IFNULL(l.DANMEN_TAKASA_1, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- KisoToriInfo: a takeoff row whose symbol is not in the list (DokuritsuKisoList, RenzokuKisoList) is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KisoToriInfo', t.TORI_KEY, NULL, NULL, t.KIGO, 'WARNING', 'The symbol ' || t.KIGO || ' is not in the list.'
FROM KisoToriInfo t WHERE IFNULL(t.KIGO, '') <> '' AND NOT EXISTS (SELECT 1 FROM DokuritsuKisoList l WHERE l.KIGO = t.KIGO) AND NOT EXISTS (SELECT 1 FROM RenzokuKisoList l WHERE l.KIGO = t.KIGO)
ORDER BY t.TORI_KEY;
