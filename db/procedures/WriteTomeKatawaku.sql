-- Stores the rows of a calculation in TomeKatawaku.
-- The rows of the members that the calculation brings replace their earlier rows (BUI_CD, KAI_SEQ, KIGO).
DELETE FROM TomeKatawaku WHERE EXISTS (SELECT 1 FROM temp.UdtTomeKatawaku u WHERE IFNULL(u.[BUI_CD], 0) = IFNULL(TomeKatawaku.[BUI_CD], 0) AND IFNULL(u.[KAI_SEQ], 0) = IFNULL(TomeKatawaku.[KAI_SEQ], 0) AND IFNULL(u.[KIGO], '') = IFNULL(TomeKatawaku.[KIGO], ''));
INSERT INTO TomeKatawaku ([BUI_CD], [ID], [KAI_SEQ], [KASHO], [KIGO], [KOGUCHI_LEN], [KUTAI_KBN_CD], [RENBAN], [SHUCHO], [TORI_NM], [X_SUNPO], [YUKAATSU], [Y_SUNPO])
SELECT [BUI_CD], [ID], [KAI_SEQ], [KASHO], [KIGO], [KOGUCHI_LEN], [KUTAI_KBN_CD], [RENBAN], [SHUCHO], [TORI_NM], [X_SUNPO], [YUKAATSU], [Y_SUNPO] FROM temp.UdtTomeKatawaku;
