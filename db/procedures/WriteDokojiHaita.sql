-- The lock of the earthwork takeoff @DOKOJI_KEY: it passes to @UPDATE_LOGIN_ID (null: cleared) where @LOGIN_ID holds it (null: nobody) or @UPDATE_LOGIN_ID already does.
-- Returns the takeoff with the name of the user who holds it afterwards.
UPDATE DokojiIchiran SET LOGIN_ID = @UPDATE_LOGIN_ID
    WHERE DOKOJI_KEY = @DOKOJI_KEY AND (LOGIN_ID IS @LOGIN_ID OR LOGIN_ID IS @UPDATE_LOGIN_ID);
SELECT DokojiIchiran.DOKOJI_KEY, DokojiIchiran.HIROI_PRINT_TITLE, DokojiIchiran.HYOJI_JUN, DokojiIchiran.NM,
       DokojiIchiran.CREATE_DATETIME, DokojiIchiran.LOGIN_ID, DokojiIchiran.UPDATE_DATETIME, DokojiIchiran.KUTAI_KBN_CD,
       CAST((SELECT UserInf.USER_NM FROM R110_BASIC.UserInf AS UserInf WHERE UserInf.LOGIN_ID = DokojiIchiran.LOGIN_ID) AS TEXT) AS USER_NM
FROM DokojiIchiran
WHERE DokojiIchiran.DOKOJI_KEY = @DOKOJI_KEY;
