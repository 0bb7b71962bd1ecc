-- The takeoff rows of the beams of one input kind.
SELECT * FROM HariHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
