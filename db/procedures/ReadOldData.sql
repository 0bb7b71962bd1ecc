-- The rows of the table TABLE_NM of the old (V9) property database DB_NM, as SQL Server's dynamic SQL
-- SELECT * FROM DB_NM..TABLE_NM + ORDERBY reads them: in the order of their key ([キー]) where ORDERBY asks for it,
-- else in the order they were stored. (The natural join gives a table without a key a NULL one to order by.)
SELECT o.* FROM [@DB_NM].[@TABLE_NM] AS o NATURAL LEFT JOIN (SELECT NULL AS [キー])
    ORDER BY CASE WHEN IFNULL(@ORDERBY, '') <> '' THEN [キー] END, o.rowid;
