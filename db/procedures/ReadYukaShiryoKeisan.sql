-- The calculation rows of the slab materials.
SELECT * FROM YukaShiryoKeisan ORDER BY KAI_SEQ_S, KAI_SEQ_E, KIGO;
