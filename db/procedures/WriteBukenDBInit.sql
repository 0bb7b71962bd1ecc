-- Initialises a new property database: the version of the program that made it, and the criteria of its
-- calculation standard CALC_KIJUN_CD taken from the master database.
DELETE FROM Version;
INSERT INTO Version (CREATE_MAJOR_NO, CREATE_MINOR_NO, CREATE_REVISION_NO) VALUES (@CREATE_MAJOR_NO, @CREATE_MINOR_NO, @CREATE_REVISION_NO);
DELETE FROM HashiraKijun;
INSERT INTO HashiraKijun SELECT * FROM R110_MASTER.HashiraKijun WHERE CALC_KIJUN_CD = @CALC_KIJUN_CD;
DELETE FROM HariKijun;
INSERT INTO HariKijun SELECT * FROM R110_MASTER.HariKijun WHERE CALC_KIJUN_CD = @CALC_KIJUN_CD;
DELETE FROM KabeKijun;
INSERT INTO KabeKijun SELECT * FROM R110_MASTER.KabeKijun WHERE CALC_KIJUN_CD = @CALC_KIJUN_CD;
DELETE FROM ZatsuKijun;
INSERT INTO ZatsuKijun SELECT * FROM R110_MASTER.ZatsuKijun WHERE CALC_KIJUN_CD = @CALC_KIJUN_CD;
-- The property's single rows of calculation conditions and outline, to be filled in by the client.
DELETE FROM KeisanJoken;
INSERT INTO KeisanJoken DEFAULT VALUES;
DELETE FROM BukenGaiyo;
INSERT INTO BukenGaiyo DEFAULT VALUES;
