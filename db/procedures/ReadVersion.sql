-- The version of the program that made the database, and the state of its cost calculation (CHECK_KEISAN_KBN).
SELECT CREATE_MAJOR_NO, CREATE_MINOR_NO, CREATE_REVISION_NO, CHECK_KEISAN_KBN FROM Version;
