-- The bar designations: replaces all of them.
DELETE FROM TekinYobina;
INSERT INTO TekinYobina ([KEI], [YOBINA])
    SELECT [KEI], [YOBINA] FROM UdtTekinYobina;
