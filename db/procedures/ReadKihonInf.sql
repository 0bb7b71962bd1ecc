-- The basic information of the product: its single row.
SELECT KIHON_INF_OPT FROM KihonInf;
