-- The takeoff rows of the foundations of one input kind.
SELECT * FROM KisoHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
