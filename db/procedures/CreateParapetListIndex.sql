-- Builds the placements of the parapets: each row of ParapetList, once for each floor from KAI_CD_S to KAI_CD_E
-- (the floors of KaiKijun by their suichoku codes), its sizes in metres (the list's mm / 1000),
-- its part code, and every value that the list leaves empty as the calculation reads it ("" or 0).
DELETE FROM ParapetListIndex;
INSERT INTO ParapetListIndex ([AGO_HABA_1_METER], [ATSU_METER], [BUI_CD], [KAI_SEQ], [KIGO])
SELECT
    IFNULL(l.[AGO_HABA_1] / 1000.0, 0) AS [AGO_HABA_1_METER],
    IFNULL(l.[ATSU] / 1000.0, 0) AS [ATSU_METER],
    14 AS [BUI_CD],
    IFNULL(k.KAI_SEQ, 0) AS [KAI_SEQ],
    IFNULL(l.[KIGO], '') AS [KIGO]
FROM ParapetList l
JOIN KaiKijun k ON k.KAI_SEQ BETWEEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) AND COALESCE((SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1), (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1))
ORDER BY l.HYOJI_JUN, l.rowid, k.KAI_SEQ;
