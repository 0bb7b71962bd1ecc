-- Clears every lock of the property's database.
DELETE FROM BukenHaita;
