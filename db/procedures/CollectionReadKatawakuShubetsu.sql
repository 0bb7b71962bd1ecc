-- The rows of KatawakuShubetsu that the RC collection registers for the property.
SELECT * FROM KatawakuShubetsu;
