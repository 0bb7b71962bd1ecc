-- The locks on the property, with the screens that hold them.
SELECT LOGIN_ID, USER_NM, FUNCTION_ID, FUNCTION_NM FROM BukenHaita ORDER BY rowid;
