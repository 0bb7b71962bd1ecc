-- Sets the update option of the basic information (a single row).
INSERT INTO KihonInf (KIHON_INF_OPT) SELECT @KIHON_INF_OPT WHERE NOT EXISTS (SELECT 1 FROM KihonInf);
UPDATE KihonInf SET KIHON_INF_OPT = @KIHON_INF_OPT;
