-- The version row of the database: the program versions that it gives replace the stored ones (CREATE_*: the program that made or
-- converted the database, UNYO_*: the program that last checked it), and the state of its cost calculation (CHECK_KEISAN_KBN) is
-- set to the one that it gives.
INSERT INTO Version (CREATE_MAJOR_NO, CREATE_MINOR_NO, CREATE_REVISION_NO) SELECT NULL, NULL, NULL WHERE NOT EXISTS (SELECT 1 FROM Version);
UPDATE Version SET CREATE_MAJOR_NO = COALESCE(u.CREATE_MAJOR_NO, Version.CREATE_MAJOR_NO), CREATE_MINOR_NO = COALESCE(u.CREATE_MINOR_NO, Version.CREATE_MINOR_NO),
    CREATE_REVISION_NO = COALESCE(u.CREATE_REVISION_NO, Version.CREATE_REVISION_NO), CHECK_KEISAN_KBN = u.CHECK_KEISAN_KBN,
    UNYO_MAJOR_NO = COALESCE(u.UNYO_MAJOR_NO, Version.UNYO_MAJOR_NO), UNYO_MINOR_NO = COALESCE(u.UNYO_MINOR_NO, Version.UNYO_MINOR_NO),
    UNYO_REVISION_NO = COALESCE(u.UNYO_REVISION_NO, Version.UNYO_REVISION_NO)
FROM (SELECT * FROM UdtVersion LIMIT 1) u;
