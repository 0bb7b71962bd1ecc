-- The bar materials of the property.
SELECT * FROM TekinZaishu ORDER BY rowid;
