-- The totals by frame division and part (BuiShukei), all floors together.
-- The quantities are those of the calculation rows (Keisan): concrete (BUZAI_CD 1) in m3 by strength, formwork (2) in m2 by kind,
-- bars (3) in t by grade and diameter: their length (TEKIN_SURYO, m) times their unit weight (TaniJuryo, kg/m; that of the
-- property's standard first) / 1000.
DELETE FROM BuiShukei WHERE IFNULL(TEIJAKU_FLG, 0) = 0;
WITH z AS (
    SELECT IFNULL(k.KUTAI_KBN_CD, 0) AS KUTAI_KBN_CD, IFNULL(k.BUI_CD, 0) AS BUI_CD, IFNULL(k.KAI_SEQ, 0) AS KAI_SEQ,
        IFNULL(k.KIGO, '') AS KIGO, IFNULL(k.PC_KBN_CD, '') AS PC_KBN_CD, k.BUZAI_CD,
        CASE k.BUZAI_CD WHEN 1 THEN IFNULL(k.CON_KYODO_CD, '') WHEN 2 THEN IFNULL(k.KATASHU_CD, '') ELSE IFNULL(k.ZAI_CD, '') END AS ZAIRYO_CD,
        CASE k.BUZAI_CD WHEN 3 THEN IFNULL(k.TEKIN_KEI, 0) ELSE 0 END AS TEKIN_KEI,
        CASE k.BUZAI_CD WHEN 1 THEN 'm3' WHEN 2 THEN 'm2' ELSE 't' END AS TANI_NM,
        CASE k.BUZAI_CD WHEN 1 THEN IFNULL(k.CON_SURYO, 0) WHEN 2 THEN IFNULL(k.WAKU_SURYO, 0)
            ELSE IFNULL(k.TEKIN_SURYO, 0) * IFNULL((SELECT j.JURYO FROM TaniJuryo j WHERE j.ZAI_CD = k.ZAI_CD AND j.KEI = k.TEKIN_KEI
                ORDER BY j.KIJUN_CD = (SELECT g.CALC_KIJUN_CD FROM BukenGaiyo g LIMIT 1) DESC, j.rowid LIMIT 1), 0) / 1000.0 END AS SURYO
    FROM Keisan k WHERE k.BUZAI_CD IN (1, 2, 3))
INSERT INTO BuiShukei (TEIJAKU_FLG, KUTAI_KBN_CD, BUI_CD, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM, SURYO)
SELECT 0, KUTAI_KBN_CD, BUI_CD, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM, ROUND(SUM(SURYO), 3) FROM z
GROUP BY KUTAI_KBN_CD, BUI_CD, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM ORDER BY KUTAI_KBN_CD, BUI_CD, PC_KBN_CD, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI;
