-- The input of the calculation: the column takeoff lines.
-- Sizes in metres (the mm of the rows / 1000); what the rows leave empty comes as the calculation reads it ("" or 0).
SELECT
    IFNULL(t.[INPUT_KBN], '') AS [INPUT_KBN],
    IFNULL(t.[MAHASHIRA_KBN], '') AS [MAHASHIRA_KBN],
    IFNULL(t.[PLATE_CHUKYAKU_SHIJI], '') AS [PLATE_CHUKYAKU_SHIJI],
    IFNULL(t.[PLATE_CHUTO_SHIJI], '') AS [PLATE_CHUTO_SHIJI],
    IFNULL(t.[SEQ], 0) AS [SEQ],
    IFNULL(t.[TORI_BAISU], 1) AS [TORI_BAISU],
    IFNULL(t.[TORI_KEY], 0) AS [TORI_KEY],
    IFNULL(t.[TORI_NM], '') AS [TORI_NM]
FROM HashiraToriInfo t
ORDER BY t.HYOJI_JUN;
