-- Which diameters are calculated, per standard and member kind.
CREATE TABLE BuiKeiTgtConf (
    [KIJUN_CD] TEXT,
    [BUI_CD] INTEGER,
    [KEI] INTEGER,
    [TGT_TYPE] INTEGER
);
