-- The rows of BukenGaiyo that the RC collection registers for the property.
SELECT * FROM BukenGaiyo;
