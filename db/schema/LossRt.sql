-- The loss rates of the bars, national (KOKUSAI_FLG 1) or not.
CREATE TABLE LossRt (
    [KOKUSAI_FLG] INTEGER,
    [ZAI_CD] TEXT,
    [KEI] INTEGER,
    [LOSS_RT] NUMERIC
);
