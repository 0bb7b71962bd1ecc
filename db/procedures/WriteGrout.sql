-- Stores the rows of a calculation in Grout.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM Grout WHERE EXISTS (SELECT 1 FROM temp.UdtGrout u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(Grout.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(Grout.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(Grout.[KIGO], ''));
INSERT INTO Grout ([BUI_CD], [BUZAI_CD], [GROUT_ATSU], [ID], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [MENSEKI], [RENBAN], [SURYO], [TORI_NM], [X_SUNPO], [Y_SUNPO])
SELECT [BUI_CD], [BUZAI_CD], [GROUT_ATSU], [ID], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [MENSEKI], [RENBAN], [SURYO], [TORI_NM], [X_SUNPO], [Y_SUNPO] FROM temp.UdtGrout;
