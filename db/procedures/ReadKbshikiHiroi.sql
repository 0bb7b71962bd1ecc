-- The takeoff rows of the wall-type frames of one input kind.
SELECT * FROM KbshikiHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
