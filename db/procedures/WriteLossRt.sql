-- The loss rates of the bars, national (KOKUSAI_FLG 1) or not: replaces those of the KOKUSAI_FLG that it gives.
DELETE FROM LossRt WHERE KOKUSAI_FLG IN (SELECT KOKUSAI_FLG FROM UdtLossRt);
INSERT INTO LossRt ([KOKUSAI_FLG], [ZAI_CD], [KEI], [LOSS_RT])
    SELECT [KOKUSAI_FLG], [ZAI_CD], [KEI], [LOSS_RT] FROM UdtLossRt ORDER BY rowid;
