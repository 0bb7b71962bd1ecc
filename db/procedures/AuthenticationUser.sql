-- The user whose name and password match: one row when the login is right, none else.
SELECT LOGIN_ID, USER_NM, PASSWORD FROM UserInf WHERE USER_NM = @USER_NM AND PASSWORD = @PASSWORD;
