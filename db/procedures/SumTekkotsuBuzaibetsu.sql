-- The steel weights of the calculation (SCalc) by frame division, member (its part name) and grade (SBuzaiShukei).
DELETE FROM SBuzaiShukei;
INSERT INTO SBuzaiShukei (KUTAI_KBN_CD, BUZAI_NM, ZAISHITSU_NM, SURYO)
SELECT IFNULL(c.KUTAI_KBN_CD, 0), IFNULL(c.C1_BUBUN_NM, ''), COALESCE((SELECT m.ZAISHITSU_NM FROM SZaishitsu m WHERE m.ZAISHITSU_CD = c.ZAISHITSU_TGT_CD LIMIT 1), IFNULL(c.ZAISHITSU_TGT_CD, '')), ROUND(SUM(IFNULL(c.SURYO, 0)), 3)
FROM SCalc c GROUP BY 1, 2, 3 ORDER BY 1, 2, 3;
