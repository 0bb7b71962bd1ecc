-- The input check (CheckInputData) begins: empties the error list (ErrorList), then checks the outline: without an outline the
-- property cannot be calculated (ERROR); an outline that measures nothing (no concrete, formwork or bars) calculates nothing (WARNING).
DELETE FROM ErrorList;
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'BukenGaiyo', NULL, NULL, NULL, '', 'ERROR', 'The outline of the property is missing.' WHERE NOT EXISTS (SELECT 1 FROM BukenGaiyo);
INSERT INTO ErrorList (LIST_NM, LIST_KEY, BUI_CD, KAI_SEQ, KIGO, ERROR_LEVEL, ERROR_NAIYO)
SELECT 'BukenGaiyo', g.[KEY], NULL, NULL, '', 'WARNING', 'The outline measures neither concrete, formwork nor bars.' FROM BukenGaiyo g
WHERE IFNULL(g.CON_KEISOKU_FLG, 0) = 0 AND IFNULL(g.WAKU_KEISOKU_FLG, 0) = 0 AND IFNULL(g.TEKIN_KEISOKU_FLG, 0) = 0;
