-- The takeoff lines of the walls of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM KabeToriInfo WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY HYOJI_JUN, TORI_KEY;
