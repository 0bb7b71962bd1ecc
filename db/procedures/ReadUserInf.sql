-- The login users, in the order of their ids.
SELECT LOGIN_ID, USER_NM, PASSWORD FROM UserInf ORDER BY LOGIN_ID;
