-- The bar designations of the property, by diameter.
SELECT * FROM TekinYobina ORDER BY KEI, rowid;
