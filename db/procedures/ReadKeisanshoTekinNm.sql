-- The bar names of the calculation sheet.
SELECT * FROM KeisanShoTekinNm ORDER BY rowid;
