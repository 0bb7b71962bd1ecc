-- Whether the name BUKEN_NM is free for a new property: 1 (Exist) when a property of that name is registered, else 0.
SELECT CASE WHEN EXISTS (SELECT 1 FROM BukenKanri WHERE BUKEN_NM = @BUKEN_NM) THEN 1 ELSE 0 END AS RETURN_VALUE;
