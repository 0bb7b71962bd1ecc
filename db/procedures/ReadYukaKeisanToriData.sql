-- The input of the calculation: the slab takeoff lines, one for each floor from KAI_CD_S to KAI_CD_E, with the part code of their part letter.
-- Sizes in metres (the mm of the rows / 1000); what the rows leave empty comes as the calculation reads it ("" or 0).
SELECT
    IFNULL(COALESCE((SELECT b.BUI_CD FROM BuiNm b WHERE b.BUI_MOJI = NULLIF(t.BUI_MOJI, '') ORDER BY b.rowid LIMIT 1), CASE NULLIF(t.BUI_MOJI, '') WHEN 'F' THEN 1 WHEN 'FS' THEN 2 WHEN 'FG' THEN 3 WHEN 'FB' THEN 4 WHEN 'BW' THEN 5 WHEN 'C' THEN 6 WHEN 'G' THEN 7 WHEN 'B' THEN 8 WHEN 'S' THEN 9 WHEN 'W' THEN 10 WHEN 'K' THEN 11 WHEN 'Z' THEN 12 WHEN 'D' THEN 13 WHEN 'P' THEN 14 WHEN 'ZZ' THEN 15 END, 9), 0) AS [BUI_CD],
    IFNULL(t.[INPUT_KBN], '') AS [INPUT_KBN],
    IFNULL(k.KAI_SEQ, 0) AS [KAI_SEQ],
    IFNULL(t.[KIGO], '') AS [KIGO],
    IFNULL(t.[KOZO_DOMA_SHIJI], '') AS [KOZO_DOMA_SHIJI],
    IFNULL(t.[KUTAI_KBN_CD], 0) AS [KUTAI_KBN_CD],
    IFNULL(IFNULL(t.SEQ, t.TORI_KEY), 0) AS [SEQ],
    COALESCE((SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUIHEI_KAI_CD = t.SHUKEI_KAI_CD ORDER BY s.rowid LIMIT 1), k.KAI_SEQ) AS [SHUKEI_KAI_SEQ],
    1 AS [TORI_BAISU],
    IFNULL(t.[TORI_NM], '') AS [TORI_NM]
FROM YukaToriInfo t
JOIN KaiKijun k ON k.KAI_SEQ BETWEEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUIHEI_KAI_CD = t.KAI_CD_S ORDER BY s.rowid LIMIT 1) AND COALESCE((SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUIHEI_KAI_CD = t.KAI_CD_E ORDER BY s.rowid LIMIT 1), (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUIHEI_KAI_CD = t.KAI_CD_S ORDER BY s.rowid LIMIT 1))
ORDER BY t.HYOJI_JUN, k.KAI_SEQ;
