-- The errors of the property, in their order.
SELECT * FROM ErrorList ORDER BY SEQ_NO, rowid;
