-- The input of the calculation: the openings (fittings) of the wall takeoff rows, with the sizes of their fitting.
-- Sizes in metres (the mm of the rows / 1000); what the rows leave empty comes as the calculation reads it ("" or 0).
SELECT
    IFNULL(g.[HIROI_KEY], 0) AS [HIROI_KEY],
    IFNULL(g.[INPUT_KBN], '') AS [INPUT_KBN],
    IFNULL(g.[KAIKO_HABA] / 1000.0, 0) AS [KAIKO_HABA_METER],
    IFNULL(g.[KAIKO_TAKASA] / 1000.0, 0) AS [KAIKO_TAKASA_METER],
    IFNULL(tl.[SUNPO_A] / 1000.0, 0) AS [SUNPO_A_METER],
    IFNULL(tl.[SUNPO_B] / 1000.0, 0) AS [SUNPO_B_METER],
    IFNULL(tl.[SUNPO_H] / 1000.0, 0) AS [SUNPO_H_METER],
    IFNULL(tl.[SUNPO_W] / 1000.0, 0) AS [SUNPO_W_METER],
    IFNULL(g.[TATEGU_ICHI_TYPE], 0) AS [TATEGU_ICHI_TYPE],
    IFNULL(g.[TATEGU_KASHO], 0) AS [TATEGU_KASHO],
    IFNULL(tl.[TATEGU_KEIJO_TYPE], 0) AS [TATEGU_KEIJO_TYPE],
    IFNULL(g.[TATEGU_KIGO], '') AS [TATEGU_KIGO],
    IFNULL(g.[TORI_KEY], 0) AS [TORI_KEY],
    IFNULL(g.[WIRE_CD_1], '') AS [WIRE_CD_1],
    IFNULL(g.[WIRE_CD_2], '') AS [WIRE_CD_2],
    IFNULL(g.[WIRE_KASHO_1], 0) AS [WIRE_KASHO_1],
    IFNULL(g.[WIRE_KASHO_2], 0) AS [WIRE_KASHO_2],
    IFNULL(g.[YOSETSU_KASHO_TATE], 0) AS [YOSETSU_KASHO_TATE],
    IFNULL(g.[YOSETSU_KASHO_YOKO], 0) AS [YOSETSU_KASHO_YOKO],
    IFNULL(COALESCE(g.[SEQ], tl.[SEQ]), 0) AS [SEQ]
FROM KabeTategu g
LEFT JOIN TateguList tl ON tl.KIGO = g.TATEGU_KIGO
ORDER BY g.HYOJI_JUN;
