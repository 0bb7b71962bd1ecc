-- The input check (CheckInputData) of the floors: adds a row to the error list (ErrorList) for each problem that it finds.
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KaiKijun', NULL, NULL, NULL, '', 'ERROR', 'The property has no floors.' WHERE NOT EXISTS (SELECT 1 FROM KaiKijun);
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'KaiKijun', k.SEQ, NULL, k.KAI_SEQ, '', 'WARNING', 'The floor ' || COALESCE(k.SUICHOKU_KAI_CD, k.SUIHEI_KAI_CD, '') || ' has no story height.'
FROM KaiKijun k WHERE IFNULL(k.KAIDAKA, 0) <= 0 ORDER BY k.KAI_SEQ;
