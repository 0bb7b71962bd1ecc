-- The anchorage and lap lengths of each calculation standard: replaces those of the CALC_KIJUN_CD that it gives.
DELETE FROM TeiChakuHyo WHERE CALC_KIJUN_CD IN (SELECT CALC_KIJUN_CD FROM UdtTeiChakuHyo);
INSERT INTO TeiChakuHyo ([CON_KYODO_CD], [ZAI_CD], [L1_TYPE], [L1_KBAI], [L1_LEN], [L2_TYPE], [L2_KBAI], [L2_LEN], [L3_TYPE], [L3_KBAI], [L3_LEN], [L4_TYPE], [L4_KBAI], [L4_LEN], [L4_AND_KBAI], [L4_AND_LEN], [L1H_KBAI], [L2H_KBAI], [LA_KBAI], [LB_KBAI], [CALC_KIJUN_CD], [L3H_KBAI])
    SELECT [CON_KYODO_CD], [ZAI_CD], [L1_TYPE], [L1_KBAI], [L1_LEN], [L2_TYPE], [L2_KBAI], [L2_LEN], [L3_TYPE], [L3_KBAI], [L3_LEN], [L4_TYPE], [L4_KBAI], [L4_LEN], [L4_AND_KBAI], [L4_AND_LEN], [L1H_KBAI], [L2H_KBAI], [LA_KBAI], [LB_KBAI], [CALC_KIJUN_CD], [L3H_KBAI] FROM UdtTeiChakuHyo ORDER BY rowid;
