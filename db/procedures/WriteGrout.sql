-- Adds the rows of a calculation to Grout: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO Grout ([BUI_CD], [BUZAI_CD], [GROUT_ATSU], [ID], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [MENSEKI], [RENBAN], [SURYO], [TORI_NM], [X_SUNPO], [Y_SUNPO])
SELECT [BUI_CD], [BUZAI_CD], [GROUT_ATSU], [ID], [KAI_SEQ], [KASHO], [KIGO], [KUTAI_KBN_CD], [MENSEKI], [RENBAN], [SURYO], [TORI_NM], [X_SUNPO], [Y_SUNPO] FROM temp.UdtGrout;
