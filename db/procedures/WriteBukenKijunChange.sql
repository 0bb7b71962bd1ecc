-- A change of the property's standard, before its outline is saved (H010 with the item changed as OPTION_CD; F030 with
-- 1, the international bars): where the outline given has another calculation standard (CALC_KIJUN_CD) than the stored
-- one, the criteria of the property become those of the new standard in the master database, as WriteBukenDBInit
-- gives them to a new property.
CREATE TEMP TABLE KijunChange AS SELECT u.CALC_KIJUN_CD FROM UdtBukenGaiyo u
    WHERE u.CALC_KIJUN_CD IS NOT NULL AND NOT EXISTS (SELECT 1 FROM BukenGaiyo g WHERE g.CALC_KIJUN_CD = u.CALC_KIJUN_CD) LIMIT 1;
DELETE FROM HashiraKijun WHERE EXISTS (SELECT 1 FROM KijunChange);
INSERT INTO HashiraKijun SELECT m.* FROM R110_MASTER.HashiraKijun m JOIN KijunChange c ON m.CALC_KIJUN_CD = c.CALC_KIJUN_CD;
DELETE FROM HariKijun WHERE EXISTS (SELECT 1 FROM KijunChange);
INSERT INTO HariKijun SELECT m.* FROM R110_MASTER.HariKijun m JOIN KijunChange c ON m.CALC_KIJUN_CD = c.CALC_KIJUN_CD;
DELETE FROM KabeKijun WHERE EXISTS (SELECT 1 FROM KijunChange);
INSERT INTO KabeKijun SELECT m.* FROM R110_MASTER.KabeKijun m JOIN KijunChange c ON m.CALC_KIJUN_CD = c.CALC_KIJUN_CD;
DELETE FROM ZatsuKijun WHERE EXISTS (SELECT 1 FROM KijunChange);
INSERT INTO ZatsuKijun SELECT m.* FROM R110_MASTER.ZatsuKijun m JOIN KijunChange c ON m.CALC_KIJUN_CD = c.CALC_KIJUN_CD;
