-- The bar details of the misc materials.
SELECT * FROM ZatsuShiryoTekinMeisai ORDER BY BUI_CD, KAI_SEQ, KIGO, EDABAN;
