-- The loss rates of the bars, national (KOKUSAI_FLG 1) or not.
SELECT * FROM LossRt WHERE @KOKUSAI_FLG IS NULL OR KOKUSAI_FLG = @KOKUSAI_FLG ORDER BY rowid;
