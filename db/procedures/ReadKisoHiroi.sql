-- The takeoff rows of the foundations of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM KisoHiroi WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
