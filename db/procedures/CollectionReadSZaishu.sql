-- The rows of SZaishu that the RC collection registers for the property.
SELECT * FROM SZaishu;
