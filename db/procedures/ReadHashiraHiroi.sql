-- The takeoff rows of the columns of one input kind.
SELECT * FROM HashiraHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
