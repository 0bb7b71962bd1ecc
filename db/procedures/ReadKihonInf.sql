-- The basic information of the product: its single row. The product's basic database is made
-- with that row; a stand-in database that has not stored it yet answers with an empty one.
SELECT KIHON_INF_OPT FROM KihonInf
UNION ALL
SELECT NULL AS KIHON_INF_OPT WHERE NOT EXISTS (SELECT 1 FROM KihonInf);
