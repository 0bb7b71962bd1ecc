-- The takeoff sheet of the parapets of one input kind as the client shows it: each line with its rows,
-- the line's own cells on its first row only (a line without rows makes one row).
SELECT CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[ROW_COLOR] END AS [ROW_COLOR],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KUTAI_KBN_CD] END AS [KUTAI_KBN_CD],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KIGO] END AS [KIGO],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[TORI_NM] END AS [TORI_NM],
       h.[ID] AS [ID],
       h.[ROW_COLOR] AS [ROW_COLOR_H],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KAI_CD_S] END AS [KAI_CD_S],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[KAI_CD_E] END AS [KAI_CD_E],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[SHUKEI_KAI_CD] END AS [SHUKEI_KAI_CD],
       h.[JOIN_KIGO_HIDARI] AS [JOIN_KIGO_HIDARI],
       h.[JOIN_KIGO_MIGI] AS [JOIN_KIGO_MIGI],
       h.[KATASHU_CD_MEN_1] AS [KATASHU_CD_MEN_1],
       h.[KATASHU_CD_MEN_2] AS [KATASHU_CD_MEN_2],
       h.[CORNER_KASHO] AS [CORNER_KASHO],
       h.[SPAN] AS [SPAN],
       h.[AGO_TOME_KASHO] AS [AGO_TOME_KASHO],
       h.[PR_KASHO] AS [PR_KASHO],
       h.[TAKASA] AS [TAKASA],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[MEMO] END AS [MEMO],
       h.[MEMO] AS [MEMO_H],
       CASE WHEN h.rn IS NULL OR h.rn = 1 THEN t.[SEQ] END AS [SEQ],
       h.[SEQ] AS [SEQ_H]
FROM ParapetToriInfo t
LEFT JOIN (SELECT [AGO_TOME_KASHO], [CORNER_KASHO], [HIROI_KEY], [HYOJI_JUN], [ID], [INPUT_KBN], [JOIN_KIGO_HIDARI], [JOIN_KIGO_MIGI], [KATASHU_CD_MEN_1], [KATASHU_CD_MEN_2], [MEMO], [PR_KASHO], [ROW_COLOR], [SEQ], [SPAN], [TAKASA], [TORI_KEY], ROW_NUMBER() OVER (PARTITION BY TORI_KEY ORDER BY HYOJI_JUN, HIROI_KEY) AS rn
           FROM ParapetHiroi WHERE INPUT_KBN = @INPUT_KBN) h ON h.TORI_KEY = t.TORI_KEY
WHERE t.INPUT_KBN = @INPUT_KBN
ORDER BY t.HYOJI_JUN, t.TORI_KEY, h.rn;
