-- The rows of SZaishitsu that the RC collection registers for the property.
SELECT * FROM SZaishitsu;
