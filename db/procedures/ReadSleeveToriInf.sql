-- The takeoff lines of the sleeves of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM SleeveToriInfo WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY HYOJI_JUN, TORI_KEY;
