-- The automatic unit weights of steel sections: the single row (an empty one while none is stored).
SELECT t.* FROM (SELECT 1) AS one LEFT JOIN SJidotanju AS t ORDER BY t.rowid;
