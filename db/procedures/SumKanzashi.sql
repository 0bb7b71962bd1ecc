-- The kanzashi bars of the SRC members (KanzashiShukei, pieces) by frame division, part, floor and beam size.
DELETE FROM KanzashiShukei;
INSERT INTO KanzashiShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, HARI_HABA, HARI_SEI, SURYO)
SELECT IFNULL(KUTAI_KBN_CD, 0), IFNULL(BUI_CD, 0), IFNULL(KAI_SEQ, 0), IFNULL(HARI_HABA, 0), IFNULL(HARI_SEI, 0), SUM(IFNULL(KOSU, 0))
FROM KanzashiKeisan GROUP BY 1, 2, 3, 4, 5 ORDER BY 1, 2, 3, 4, 5;
