-- Builds the placements of the columns: each row of HashiraList, once for each floor from KAI_CD_S to KAI_CD_E
-- (the floors of KaiKijun by their suichoku codes), its sizes in metres (the list's mm / 1000),
-- its part code, and every value that the list leaves empty as the calculation reads it ("" or 0; a blank shape code,
-- a char(1) column, as " ").
DELETE FROM HashiraListIndex;
INSERT INTO HashiraListIndex ([BUI_CD], [KAI_SEQ], [KIGO], [HASHIRA_SHUBETSU_KBN], [X_DANMEN_SUNPO_METER], [Y_DANMEN_SUNPO_METER], [HASHIRA_KEIJO_KBN])
SELECT
    6 AS [BUI_CD],
    IFNULL(k.KAI_SEQ, 0) AS [KAI_SEQ],
    IFNULL(l.[KIGO], '') AS [KIGO],
    IFNULL(l.[HASHIRA_SHUBETSU_KBN], '') AS [HASHIRA_SHUBETSU_KBN],
    IFNULL(l.[X_DANMEN_SUNPO] / 1000.0, 0) AS [X_DANMEN_SUNPO_METER],
    IFNULL(l.[Y_DANMEN_SUNPO] / 1000.0, 0) AS [Y_DANMEN_SUNPO_METER],
    IFNULL(NULLIF(l.[HASHIRA_KEIJO_KBN], ''), ' ') AS [HASHIRA_KEIJO_KBN]
FROM HashiraList l
JOIN KaiKijun k ON k.KAI_SEQ BETWEEN (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1) AND COALESCE((SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_E ORDER BY s.rowid LIMIT 1), (SELECT s.KAI_SEQ FROM KaiKijun s WHERE s.SUICHOKU_KAI_CD = l.KAI_CD_S ORDER BY s.rowid LIMIT 1))
ORDER BY l.HYOJI_JUN, l.rowid, k.KAI_SEQ;
