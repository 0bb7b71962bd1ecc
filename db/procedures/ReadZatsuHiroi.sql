-- The takeoff rows of the miscellaneous members of one input kind.
SELECT * FROM ZatsuHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
