-- Stores the rows of a calculation in KanzashiKeisan.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM KanzashiKeisan WHERE EXISTS (SELECT 1 FROM temp.UdtKanzashiKeisan u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(KanzashiKeisan.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(KanzashiKeisan.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(KanzashiKeisan.[KIGO], ''));
INSERT INTO KanzashiKeisan ([BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM])
SELECT [BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM] FROM temp.UdtKanzashiKeisan;
