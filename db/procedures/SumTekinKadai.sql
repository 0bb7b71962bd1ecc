-- The bar supports (TekinKadaiShukei, pieces) by frame division, part, floor and beam size.
DELETE FROM TekinKadaiShukei;
INSERT INTO TekinKadaiShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, SURYO)
SELECT IFNULL(KUTAI_KBN_CD, 0), IFNULL(BUI_CD, 0), IFNULL(KAI_SEQ, 0), IFNULL(HARI_HABA, 0), IFNULL(HARI_SEI, 0), SUM(IFNULL(KOSU, 0))
FROM TekinKadaiKeisan GROUP BY 1, 2, 3, 4, 5 ORDER BY 1, 2, 3, 4, 5;
