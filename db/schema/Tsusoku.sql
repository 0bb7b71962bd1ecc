-- The general rules of the property (one row): the bar diameter bounds and lengths of the joints, the loss coefficients.
CREATE TABLE Tsusoku (
    [GEN_WAKU_JOIN_BU_KEISU] NUMERIC,
    [TEKIN_TGT_CONF_KEISU_1] INTEGER,
    [TEKIN_TGT_CONF_KEISU_2] NUMERIC,
    [TEKIN_TGT_CONF_KEISU_4] NUMERIC,
    [GEN_CON_KEISU] NUMERIC,
    [GEN_TEKIN_KEISU] NUMERIC,
    [GEN_WAKU_KAIKO_BU_KEISU] NUMERIC,
    [KEY] INTEGER,
    [TEKIN_TGT_CONF_KEISU_3] INTEGER
);
