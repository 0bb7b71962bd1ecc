-- The input check (CheckInputData) of the walls: adds a row to the error list (ErrorList) for each problem that it finds.
-- KabeList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KabeList', l.[KEY], 10, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.ATSU, 0) <= 0 THEN 'The size (ATSU) is missing.'
    END
FROM KabeList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.ATSU, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- ChikakabeList: a row without a symbol, or whose floors are not floors of the property, or without its sizes, is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'ChikakabeList', l.[KEY], 5, (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1), IFNULL(l.KIGO, ''), 'WARNING',
    CASE WHEN IFNULL(l.KIGO, '') = '' THEN 'The symbol is empty.'
         WHEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || IFNULL(l.KAI_CD_S, '') || ' is not a floor of the property.'
         WHEN IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL THEN 'The floor ' || l.KAI_CD_E || ' is not a floor of the property.'
         WHEN IFNULL(l.ATSU, 0) <= 0 THEN 'The size (ATSU) is missing.'
    END
FROM ChikakabeList l WHERE IFNULL(l.KIGO, '') = '' OR (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) IS NULL
    OR (IFNULL(l.KAI_CD_E, '') <> '' AND (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1) IS NULL) OR IFNULL(l.ATSU, 0) <= 0
ORDER BY l.HYOJI_JUN, l.rowid;
-- KabeToriInfo: a takeoff row whose symbol is not in the list (KabeList, ChikakabeList) is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KabeToriInfo', t.TORI_KEY, COALESCE((SELECT b.BUI_CD FROM BuiNm b WHERE b.BUI_MOJI = NULLIF(t.BUI_MOJI, '') ORDER BY b.rowid LIMIT 1), CASE NULLIF(t.BUI_MOJI, '') WHEN 'F' THEN 1 WHEN 'FS' THEN 2 WHEN 'FG' THEN 3 WHEN 'FB' THEN 4 WHEN 'BW' THEN 5 WHEN 'C' THEN 6 WHEN 'G' THEN 7 WHEN 'B' THEN 8 WHEN 'S' THEN 9 WHEN 'W' THEN 10 WHEN 'K' THEN 11 WHEN 'Z' THEN 12 WHEN 'D' THEN 13 WHEN 'P' THEN 14 WHEN 'ZZ' THEN 15 END, 10), NULL, t.KIGO, 'WARNING', 'The symbol ' || t.KIGO || ' is not in the list.'
FROM KabeToriInfo t WHERE IFNULL(t.KIGO, '') <> '' AND NOT EXISTS (SELECT 1 FROM KabeList l WHERE l.KIGO = t.KIGO) AND NOT EXISTS (SELECT 1 FROM ChikakabeList l WHERE l.KIGO = t.KIGO)
ORDER BY t.TORI_KEY;
