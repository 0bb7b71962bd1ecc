-- The rows of TekinZaishu that the RC collection registers for the property.
SELECT * FROM TekinZaishu;
