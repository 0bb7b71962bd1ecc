-- The users logged in, each with the property that the user edits, if any.
SELECT r.USER_NM, k.BUKEN_NM FROM RiyoInf r
    LEFT JOIN SystemHaita h ON h.USER_NM = r.USER_NM AND h.SHORI_NO = 2
    LEFT JOIN BukenKanri k ON k.BUKEN_NO = h.BUKEN_NO
    ORDER BY r.rowid;
