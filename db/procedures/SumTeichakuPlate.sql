-- The anchor plates (TeichakuPlateShukei, pieces) by frame division, part, floor, bar grade, diameter and type; those of the exterior
-- members (GAIKO_FLG 1) by exterior kind.
DELETE FROM TeichakuPlateShukei;
INSERT INTO TeichakuPlateShukei (GAIKO_FLG, KUTAI_KBN_CD, BUI_CD, KAI_SEQ, ZAI_CD, TEKIN_KEI, TEKIN_TYPE, SURYO)
SELECT 0, IFNULL(KUTAI_KBN_CD, 0), IFNULL(BUI_CD, 0), IFNULL(KAI_SEQ, 0), IFNULL(ZAI_CD, ''), IFNULL(TEKIN_KEI, 0), IFNULL(TEKIN_TYPE, 0), SUM(IFNULL(TOTAL_KOSU, 0))
FROM TeichakuPlateKeisan GROUP BY 2, 3, 4, 5, 6, 7
UNION ALL
SELECT 1, IFNULL(KUTAI_KBN_CD, 0), IFNULL(GAIKO_CD, 0), IFNULL(KAI_SEQ, 0), IFNULL(ZAI_CD, ''), IFNULL(TEKIN_KEI, 0), IFNULL(TEKIN_TYPE, 0), SUM(IFNULL(TOTAL_KOSU, 0))
FROM GaikoTeichakuPlateKeisan GROUP BY 2, 3, 4, 5, 6, 7
ORDER BY 1, 2, 3, 4, 5, 6, 7;
