-- The floors of the property: their vertical and horizontal codes and concrete strengths, in floor order.
SELECT * FROM KaiKijun ORDER BY KAI_SEQ, rowid;
