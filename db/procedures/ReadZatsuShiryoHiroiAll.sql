-- The takeoff sheet of the miscellaneous materials of one input kind as the client shows it: each line with its rows,
-- the line's own cells on its first row only (a line without rows makes one row). Lengths are stored in metres and shown in millimetres.
SELECT CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[ROW_COLOR] END AS [ROW_COLOR],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KUTAI_KBN_CD] END AS [KUTAI_KBN_CD],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KIGO] END AS [KIGO],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[TORI_NM] END AS [TORI_NM],
       h.[ROW_COLOR] AS [ROW_COLOR_H],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[BUI_MOJI] END AS [BUI_MOJI],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KAI_CD_S] END AS [KAI_CD_S],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KAI_CD_E] END AS [KAI_CD_E],
       h.[MINUS_SHIJI] AS [MINUS_SHIJI],
       h.[KASHO] AS [KASHO],
       CAST(ROUND(h.[LEN_1] * 1000) AS INTEGER) AS [LEN_1],
       CAST(ROUND(h.[LEN_2] * 1000) AS INTEGER) AS [LEN_2],
       h.[BAISU] AS [BAISU],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[MEMO] END AS [MEMO],
       h.[MEMO] AS [MEMO_H],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[SEQ] END AS [SEQ],
       h.[SEQ] AS [SEQ_H]
FROM ZatsuShiryoToriInfo t
LEFT JOIN (SELECT [BAISU], [HIROI_KEY], [HYOJI_JUN], [INPUT_KBN], [KASHO], [LEN_1], [LEN_2], [MEMO], [MINUS_SHIJI], [ROW_COLOR], [SEQ], [TORI_KEY], ROW_NUMBER() OVER (PARTITION BY TORI_KEY ORDER BY HYOJI_JUN, HIROI_KEY) AS rn
           FROM ZatsuShiryoHiroi WHERE INPUT_KBN = @INPUT_KBN) h ON h.TORI_KEY = t.TORI_KEY
WHERE t.INPUT_KBN = @INPUT_KBN
ORDER BY t.HYOJI_JUN, t.TORI_KEY, h.rn;
