-- Adds the rows of a calculation to TomeKatawaku: each calculation of a run adds its own rows (several calculations
-- may give rows of one member, e.g. the wall and the wall-type frame); TruncateCalData empties them before a new run.
INSERT INTO TomeKatawaku ([BUI_CD], [ID], [KAI_SEQ], [KASHO], [KIGO], [KOGUCHI_LEN], [KUTAI_KBN_CD], [RENBAN], [SHUCHO], [TORI_NM], [X_SUNPO], [YUKAATSU], [Y_SUNPO])
SELECT [BUI_CD], [ID], [KAI_SEQ], [KASHO], [KIGO], [KOGUCHI_LEN], [KUTAI_KBN_CD], [RENBAN], [SHUCHO], [TORI_NM], [X_SUNPO], [YUKAATSU], [Y_SUNPO] FROM temp.UdtTomeKatawaku;
