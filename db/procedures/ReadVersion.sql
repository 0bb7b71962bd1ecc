-- The version of the program that made the database, the version that last checked it (UNYO_*), and the state of its cost calculation (CHECK_KEISAN_KBN).
SELECT CREATE_MAJOR_NO, CREATE_MINOR_NO, CREATE_REVISION_NO, CHECK_KEISAN_KBN, UNYO_MAJOR_NO, UNYO_MINOR_NO, UNYO_REVISION_NO FROM Version;
