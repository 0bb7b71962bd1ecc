-- The overall structural ratios by frame division and floor (KAI_SEQ 0: the whole building): formwork m2 and bars t for each m3 of concrete.
CREATE TABLE SogoKozoRatioShukei (
    [KUTAI_KBN_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [PC_KBN_CD] TEXT,
    [CON_SURYO] NUMERIC,
    [WAKU_SURYO] NUMERIC,
    [TEKIN_SURYO] NUMERIC,
    [WAKU_RATIO] NUMERIC,
    [TEKIN_RATIO] NUMERIC
);
