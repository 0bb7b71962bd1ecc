-- The wall extra-thickness criteria: the single row (an empty one while none is stored).
SELECT t.* FROM (SELECT 1) AS one LEFT JOIN KabeMashiuchiKijun AS t ORDER BY t.rowid;
