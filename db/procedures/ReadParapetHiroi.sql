-- The takeoff rows of the parapets of one input kind.
SELECT * FROM ParapetHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
