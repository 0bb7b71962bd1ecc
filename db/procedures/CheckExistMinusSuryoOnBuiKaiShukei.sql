-- Whether a total by part and floor is below zero: 1 (EXEC_GOOD_END_EXIST) where one is, else 0.
SELECT CASE WHEN EXISTS (SELECT 1 FROM BuiKaiShukei WHERE SURYO < 0) THEN 1 ELSE 0 END AS RETURN_VALUE;
