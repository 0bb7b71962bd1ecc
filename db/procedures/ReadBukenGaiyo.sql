-- The outline of the property: its single row (an empty one while the property has stored none).
SELECT b.* FROM (SELECT 1) AS one LEFT JOIN BukenGaiyo AS b ORDER BY b.rowid;
