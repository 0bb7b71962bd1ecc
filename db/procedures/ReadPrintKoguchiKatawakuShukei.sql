-- The end formwork (m2, SumKoguchiKatawaku) per part where it is counted, precast kind and formwork kind, the floors together.
-- KUTAI_KBN_HANI_SHITEI_FLG: only the frame divisions KUTAI_KBN_CD_S..E; KUTAI_KBN_TOTAL_PRINT_FLG: after them, the total of the chosen divisions (KUTAI_KBN_CD empty).
WITH sel AS (SELECT * FROM KoguchiKatawakuShukei t WHERE (COALESCE(@KUTAI_KBN_HANI_SHITEI_FLG, 0) = 0 OR t.KUTAI_KBN_CD BETWEEN COALESCE(@KUTAI_KBN_CD_S, t.KUTAI_KBN_CD) AND COALESCE(@KUTAI_KBN_CD_E, t.KUTAI_KBN_CD)) AND 1 = 1),
base AS (SELECT KUTAI_KBN_CD AS K, sel.* FROM sel UNION ALL SELECT NULL AS K, sel.* FROM sel WHERE COALESCE(@KUTAI_KBN_TOTAL_PRINT_FLG, 0) = 1)
SELECT K AS KUTAI_KBN_CD, BUI_CD, PC_KBN_CD, KATASHU_CD, 1.0 * SUM(SURYO) AS SURYO
FROM base GROUP BY K, BUI_CD, PC_KBN_CD, KATASHU_CD
ORDER BY K IS NULL, K, BUI_CD, PC_KBN_CD, KATASHU_CD;
