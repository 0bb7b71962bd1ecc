-- The rows that the master database is installed with: the single rows that master maintenance reads
-- before the client has stored its own.
INSERT INTO KeisanJoken DEFAULT VALUES;
