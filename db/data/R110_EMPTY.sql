-- The rows that the empty template of new properties holds: the single rows that a property reads
-- before the client has stored its own.
INSERT INTO Tsusoku DEFAULT VALUES;
INSERT INTO HariUeMashiuchiSakuseiKijunchi DEFAULT VALUES;
