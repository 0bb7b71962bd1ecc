-- The errors of the property's last check and calculation (N030 WriteErrorList, the calculation's checks).
CREATE TABLE ErrorList (
    [SEQ_NO] INTEGER,
    [LIST_NM] TEXT,
    [LIST_KEY] INTEGER,
    [BUI_CD] INTEGER,
    [KAI_SEQ] INTEGER,
    [KIGO] TEXT,
    [ERROR_LEVEL] TEXT,
    [ERROR_NAIYO] TEXT,
    [ERROR_LIST_TAISHO_FLG] INTEGER
);
