-- The takeoff rows of the slabs of one input kind.
SELECT * FROM YukaHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
