-- Stores the rows of a calculation in TekinKadaiKeisan.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM TekinKadaiKeisan WHERE EXISTS (SELECT 1 FROM temp.UdtTekinKadaiKeisan u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(TekinKadaiKeisan.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(TekinKadaiKeisan.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(TekinKadaiKeisan.[KIGO], ''));
INSERT INTO TekinKadaiKeisan ([BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM])
SELECT [BUI_CD], [BUZAI_CD], [HARI_HABA], [HARI_SEI], [KAI_SEQ], [KIGO], [KOSU], [KUTAI_KBN_CD], [RENBAN], [TORI_NM] FROM temp.UdtTekinKadaiKeisan;
