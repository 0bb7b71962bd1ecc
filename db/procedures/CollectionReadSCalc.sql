-- The rows of SCalc that the RC collection registers for the property.
SELECT * FROM SCalc;
