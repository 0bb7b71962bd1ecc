-- The locks of a work (SHORI_NO) on a property (BUKEN_NO): who holds them.
SELECT SHORI_NO, LOGIN_ID, USER_NM FROM SystemHaita WHERE SHORI_NO = @SHORI_NO AND BUKEN_NO = @BUKEN_NO ORDER BY rowid;
