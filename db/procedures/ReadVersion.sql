-- The version of the program that made the database.
SELECT CREATE_MAJOR_NO, CREATE_MINOR_NO, CREATE_REVISION_NO FROM Version;
