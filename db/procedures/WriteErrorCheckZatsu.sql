-- The input check (CheckInputData) of the misc members: adds a row to the error list (ErrorList) for each problem that it finds.
-- ZatsuToriInfo: a takeoff line whose floor is not a floor of the property is left out of the calculation.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'ZatsuToriInfo', t.TORI_KEY, COALESCE((SELECT b.BUI_CD FROM BuiNm b WHERE b.BUI_MOJI = NULLIF(t.BUI_MOJI, '') ORDER BY b.rowid LIMIT 1), CASE NULLIF(t.BUI_MOJI, '') WHEN 'F' THEN 1 WHEN 'FS' THEN 2 WHEN 'FG' THEN 3 WHEN 'FB' THEN 4 WHEN 'BW' THEN 5 WHEN 'C' THEN 6 WHEN 'G' THEN 7 WHEN 'B' THEN 8 WHEN 'S' THEN 9 WHEN 'W' THEN 10 WHEN 'K' THEN 11 WHEN 'Z' THEN 12 WHEN 'D' THEN 13 WHEN 'P' THEN 14 WHEN 'ZZ' THEN 15 END), NULL, IFNULL(t.KIGO, ''), 'WARNING',
    'The floor ' || IFNULL(t.KAI_CD_S, '') || ' is not a floor of the property.'
FROM ZatsuToriInfo t WHERE COALESCE((SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = t.KAI_CD_S ORDER BY s.rowid LIMIT 1), (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUIHEI_KAI_CD = t.KAI_CD_S ORDER BY s.rowid LIMIT 1)) IS NULL ORDER BY t.HYOJI_JUN, t.rowid;
