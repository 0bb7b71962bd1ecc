-- The totals per floor with the bars in stock lengths (SumKaiBetsuTeijaku), per frame division.
-- BUZAI_CD 1 concrete (m3, ZAIRYO_CD the strength), 2 formwork (m2, the kind), 3 bars (t, the grade and TEKIN_KEI the diameter), as the sums give them.
-- KUTAI_KBN_HANI_SHITEI_FLG: only the frame divisions KUTAI_KBN_CD_S..E; KUTAI_KBN_TOTAL_PRINT_FLG: after them, the total of the chosen divisions (KUTAI_KBN_CD empty).
WITH sel AS (SELECT * FROM KaiShukei t WHERE IFNULL(t.TEIJAKU_FLG, 0) = 1 AND (COALESCE(@KUTAI_KBN_HANI_SHITEI_FLG, 0) = 0 OR t.KUTAI_KBN_CD BETWEEN COALESCE(@KUTAI_KBN_CD_S, t.KUTAI_KBN_CD) AND COALESCE(@KUTAI_KBN_CD_E, t.KUTAI_KBN_CD))),
base AS (SELECT KUTAI_KBN_CD AS K, sel.* FROM sel UNION ALL SELECT NULL AS K, sel.* FROM sel WHERE COALESCE(@KUTAI_KBN_TOTAL_PRINT_FLG, 0) = 1)
SELECT 1 AS TEIJAKU_FLG, K AS KUTAI_KBN_CD, KAI_SEQ, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM, 1.0 * SUM(SURYO) AS SURYO
FROM base GROUP BY K, KAI_SEQ, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM
ORDER BY K IS NULL, K, KAI_SEQ, BUZAI_CD, ZAIRYO_CD, TEKIN_KEI, TANI_NM;
