-- The takeoff rows of the walls of one input kind.
SELECT * FROM KabeHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
