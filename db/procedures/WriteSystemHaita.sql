-- The locks of the works on properties: SHORI_KBN 2 takes the lock of the work SHORI_NO on the property BUKEN_NO
-- for the user, 3 releases the user's lock, 4 releases the lock whoever holds it, 1 clears every lock of the user.
DELETE FROM SystemHaita WHERE @SHORI_KBN = 2 AND SHORI_NO = @SHORI_NO AND BUKEN_NO = @BUKEN_NO AND LOGIN_ID = @LOGIN_ID;
INSERT INTO SystemHaita (SHORI_NO, LOGIN_ID, USER_NM, BUKEN_NO) SELECT @SHORI_NO, @LOGIN_ID, @USER_NM, @BUKEN_NO WHERE @SHORI_KBN = 2;
DELETE FROM SystemHaita WHERE @SHORI_KBN = 3 AND SHORI_NO = @SHORI_NO AND BUKEN_NO = @BUKEN_NO AND LOGIN_ID = @LOGIN_ID;
DELETE FROM SystemHaita WHERE @SHORI_KBN = 4 AND SHORI_NO = @SHORI_NO AND BUKEN_NO = @BUKEN_NO;
DELETE FROM SystemHaita WHERE @SHORI_KBN = 1 AND (LOGIN_ID = @LOGIN_ID OR USER_NM = @USER_NM);
