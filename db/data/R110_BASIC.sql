-- The rows that the basic database is installed with: its single row of basic information.
INSERT INTO KihonInf (KIHON_INF_OPT) VALUES (0);
