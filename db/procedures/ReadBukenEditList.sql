-- The users working on the property BUKEN_NO, and what they do (SHORI_NO 2: editing it).
SELECT SHORI_NO, LOGIN_ID, USER_NM FROM SystemHaita WHERE BUKEN_NO = @BUKEN_NO;
