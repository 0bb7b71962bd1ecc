-- The end formwork (KoguchiKatawakuShukei, m2) by frame division, the part where it is counted, floor and formwork kind.
DELETE FROM KoguchiKatawakuShukei;
INSERT INTO KoguchiKatawakuShukei (KUTAI_KBN_CD, BUI_CD, KAI_SEQ, PC_KBN_CD, KATASHU_CD, SURYO)
SELECT IFNULL(KUTAI_KBN_CD, 0), IFNULL(SHUKEI_SAKI_BUI_CD, JOIN_BUI_CD), IFNULL(KAI_SEQ, 0), IFNULL(PC_KBN_CD, ''), IFNULL(KATASHU_CD, ''), ROUND(SUM(IFNULL(TOTAL_MENSEKI, 0)), 3)
FROM KoguchiKatawaku GROUP BY 1, 2, 3, 4, 5 ORDER BY 1, 2, 3, 4, 5;
