-- The bar designations of the property: the name that each diameter is called by.
CREATE TABLE TekinYobina (
    [KEI] INTEGER,
    [YOBINA] TEXT
);
