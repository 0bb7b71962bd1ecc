-- The takeoff rows of the base slab materials of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM SobanShiryoHiroi WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY HYOJI_JUN, [KEY];
