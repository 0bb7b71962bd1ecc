-- Saves a login user: the user of the LOGIN_ID given is replaced; a LOGIN_ID of 0 or none adds a
-- new user with the next id.
INSERT OR REPLACE INTO UserInf (LOGIN_ID, USER_NM, PASSWORD)
    SELECT CASE WHEN LOGIN_ID > 0 THEN LOGIN_ID END, USER_NM, PASSWORD FROM UdtUserInf ORDER BY rowid;
