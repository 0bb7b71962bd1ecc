-- The drawing import conditions: the single row (an empty one while none is stored).
SELECT t.* FROM (SELECT 1) AS one LEFT JOIN FusezuTorikomiJoken AS t ORDER BY t.rowid;
