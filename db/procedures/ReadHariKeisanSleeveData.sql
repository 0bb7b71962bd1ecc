-- The input of the calculation: the sleeves of the beam takeoff rows.
-- Sizes in metres (the mm of the rows / 1000); what the rows leave empty comes as the calculation reads it ("" or 0).
SELECT
    IFNULL(s.[HIROI_KEY], 0) AS [HIROI_KEY],
    IFNULL(s.[INPUT_KBN], '') AS [INPUT_KBN],
    IFNULL(s.[TORI_KEY], 0) AS [TORI_KEY],
    IFNULL(s.[SLEEVE_KIGO], '') AS [SLEEVE_KIGO],
    IFNULL(s.[SLEEVE_KASHO], 0) AS [SLEEVE_KASHO]
FROM HariSleeve s
ORDER BY s.HYOJI_JUN;
