-- Stores the rows of a calculation in Kosho.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM Kosho WHERE EXISTS (SELECT 1 FROM temp.UdtKosho u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(Kosho.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(Kosho.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(Kosho.[KIGO], ''));
INSERT INTO Kosho ([BUI_CD], [BUZAI_CD], [CALC_SHIKI], [KAI_SEQ], [KIGO], [KUTAI_KBN_CD], [RENBAN], [SURYO], [TORI_NM], [WAKU_FLG])
SELECT [BUI_CD], [BUZAI_CD], [CALC_SHIKI], [KAI_SEQ], [KIGO], [KUTAI_KBN_CD], [RENBAN], [SURYO], [TORI_NM], [WAKU_FLG] FROM temp.UdtKosho;
