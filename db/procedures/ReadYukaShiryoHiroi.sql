-- The takeoff rows of the slab materials of one input kind (every kind where INPUT_KBN is null).
SELECT * FROM YukaShiryoHiroi WHERE (@INPUT_KBN IS NULL OR INPUT_KBN = @INPUT_KBN) ORDER BY HYOJI_JUN, [KEY];
