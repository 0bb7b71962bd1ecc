-- The takeoff rows of the sleeves of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM SleeveHiroi WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
