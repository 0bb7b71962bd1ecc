-- The locks on the property: UPDATE_CD 'I' takes the locks given, 'D' clears those of the user and screen given.
DELETE FROM BukenHaita WHERE @UPDATE_CD = 'D'
    AND EXISTS (SELECT 1 FROM UdtBukenHaita u WHERE u.LOGIN_ID = BukenHaita.LOGIN_ID AND u.FUNCTION_ID = BukenHaita.FUNCTION_ID);
INSERT INTO BukenHaita (LOGIN_ID, USER_NM, FUNCTION_ID, FUNCTION_NM)
    SELECT LOGIN_ID, USER_NM, FUNCTION_ID, FUNCTION_NM FROM UdtBukenHaita WHERE @UPDATE_CD = 'I';
