-- The rows of KaiKijun that the RC collection registers for the property.
SELECT * FROM KaiKijun;
