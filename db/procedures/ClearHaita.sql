-- Clears locks: SHORI_KBN 3 those of one property (BUKEN_NO), any other those of the user (USER_NM).
DELETE FROM SystemHaita WHERE (@SHORI_KBN = 3 AND BUKEN_NO = @BUKEN_NO) OR (@SHORI_KBN <> 3 AND USER_NM = @USER_NM);
DELETE FROM RiyoInf WHERE @SHORI_KBN <> 3 AND USER_NM = @USER_NM;
