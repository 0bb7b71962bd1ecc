-- The miscellaneous bar names of the calculation sheet.
CREATE TABLE KeisanShoZatsuTekinNm (
    [TEKIN_CD] INTEGER,
    [HANKAKU_NM] TEXT,
    [NM] TEXT
);
