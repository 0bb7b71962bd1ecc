-- The miscellaneous bar names of the calculation sheet.
SELECT * FROM KeisanShoZatsuTekinNm ORDER BY rowid;
