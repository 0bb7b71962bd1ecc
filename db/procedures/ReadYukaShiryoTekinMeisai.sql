-- The bar details of the slab materials.
SELECT * FROM YukaShiryoTekinMeisai ORDER BY KAI_SEQ_S, KAI_SEQ_E, KIGO, EDABAN;
