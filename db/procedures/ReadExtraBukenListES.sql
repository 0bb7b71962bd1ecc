-- The properties of the external system ESCORT (EXTRA_SYSTEM_NAME) that a property can be matched with.
SELECT * FROM ExtraBukenList WHERE EXTRA_SYSTEM_NAME = @EXTRA_SYSTEM_NAME ORDER BY BUKEN_NO, rowid;
