-- The earthwork takeoffs of the property (every one, or the one @DOKOJI_KEY), with the name of the user who has each open.
SELECT DokojiIchiran.DOKOJI_KEY, DokojiIchiran.HIROI_PRINT_TITLE, DokojiIchiran.HYOJI_JUN, DokojiIchiran.NM,
       DokojiIchiran.CREATE_DATETIME, DokojiIchiran.LOGIN_ID, DokojiIchiran.UPDATE_DATETIME, DokojiIchiran.KUTAI_KBN_CD,
       CAST((SELECT UserInf.USER_NM FROM R110_BASIC.UserInf AS UserInf WHERE UserInf.LOGIN_ID = DokojiIchiran.LOGIN_ID) AS TEXT) AS USER_NM
FROM DokojiIchiran
WHERE @DOKOJI_KEY IS NULL OR DokojiIchiran.DOKOJI_KEY = @DOKOJI_KEY
ORDER BY DokojiIchiran.HYOJI_JUN, DokojiIchiran.DOKOJI_KEY;
