-- The bar names of the calculation sheet: replaces all of them, where it gives any.
DELETE FROM KeisanShoTekinNm WHERE EXISTS (SELECT 1 FROM UdtKeisanShoTekinNm);
INSERT INTO KeisanShoTekinNm ([BUI_CD], [HENKO_NM], [TEKIN_CD], [NM], [HYOJUN_NM], [KYU_NM])
    SELECT [BUI_CD], [HENKO_NM], [TEKIN_CD], [NM], [HYOJUN_NM], [KYU_NM] FROM UdtKeisanShoTekinNm ORDER BY rowid;
-- The miscellaneous bar names of the calculation sheet: replaces all of them, where it gives any.
DELETE FROM KeisanShoZatsuTekinNm WHERE EXISTS (SELECT 1 FROM UdtKeisanShoZatsuTekinNm);
INSERT INTO KeisanShoZatsuTekinNm ([TEKIN_CD], [HANKAKU_NM], [NM])
    SELECT [TEKIN_CD], [HANKAKU_NM], [NM] FROM UdtKeisanShoZatsuTekinNm ORDER BY rowid;
