-- The quantities per floor for the structure ratios (SumSogoKozoRatio): concrete m3, formwork m2, bars; MENSEKI the floor area (empty: the floor's area in KaiKijun). The ratio columns are computed by the reads.
CREATE TABLE KaiSogokozoRatioshukeiChohyoData (
    [KUTAI_KBN_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [MENSEKI] NUMERIC,
    [CON_SURYO] NUMERIC,
    [WAKU_SURYO] NUMERIC,
    [TEKIN_SURYO] NUMERIC,
    [CON_MENSEKI_RT] NUMERIC,
    [WAKU_MENSEKI_RT] NUMERIC,
    [TEKIN_MENSEKI_RT] NUMERIC
);
