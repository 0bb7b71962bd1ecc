-- The basic information of the product: a single row, which the database is made with.
CREATE TABLE KihonInf (
    KIHON_INF_OPT INTEGER
);
INSERT INTO KihonInf (KIHON_INF_OPT) VALUES (0);
