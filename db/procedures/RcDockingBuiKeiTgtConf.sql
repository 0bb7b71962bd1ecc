-- Docking (as WriteHashiraKijun stores it). Which diameters are calculated, per standard and member kind: replaces those of the KIJUN_CD and BUI_CD that it gives.
DELETE FROM BuiKeiTgtConf WHERE EXISTS (SELECT 1 FROM UdtBuiKeiTgtConf u WHERE u.KIJUN_CD = BuiKeiTgtConf.KIJUN_CD AND u.BUI_CD = BuiKeiTgtConf.BUI_CD);
INSERT INTO BuiKeiTgtConf ([KIJUN_CD], [BUI_CD], [KEI], [TGT_TYPE])
    SELECT [KIJUN_CD], [BUI_CD], [KEI], [TGT_TYPE] FROM UdtBuiKeiTgtConf ORDER BY rowid;
