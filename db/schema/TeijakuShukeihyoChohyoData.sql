-- The bars in stock lengths per part and floor (SumTeijaku): HON bars of TEIJAKU_LEN (m), SURYO their quantity. SHUKEI_KBN is set by the read (1 grand total, 2 per part, 3 per floor).
CREATE TABLE TeijakuShukeihyoChohyoData (
    [SHUKEI_KBN] INTEGER,
    [KUTAI_KBN_CD] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [ZAI_CD] TEXT,
    [TEKIN_KEI] INTEGER,
    [TEIJAKU_LEN] NUMERIC,
    [HON] INTEGER,
    [SURYO] NUMERIC
);
