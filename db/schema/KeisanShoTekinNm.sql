-- The bar names of the calculation sheet.
CREATE TABLE KeisanShoTekinNm (
    [BUI_CD] INTEGER,
    [HENKO_NM] TEXT,
    [TEKIN_CD] INTEGER,
    [NM] TEXT,
    [HYOJUN_NM] TEXT,
    [KYU_NM] TEXT
);
