-- The takeoff rows of the stairs of one input kind.
SELECT * FROM KaidanHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
