-- The calculation rows of the misc materials.
SELECT * FROM ZatsuShiryoKeisan ORDER BY BUI_CD, KAI_SEQ, KIGO, EDABAN;
