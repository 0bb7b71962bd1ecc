-- The outline of one property of an external system.
SELECT * FROM ExtraBukenGaiyo WHERE EXTRA_SYSTEM_NAME = @EXTRA_SYSTEM_NAME AND BUKEN_NO = @BUKEN_NO AND BUKEN_NM = @BUKEN_NM ORDER BY rowid;
