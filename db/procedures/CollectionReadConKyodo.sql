-- The rows of ConKyodo that the RC collection registers for the property.
SELECT * FROM ConKyodo;
