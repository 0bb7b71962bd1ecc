-- The takeoff lines of the beams of one input kind.
SELECT * FROM HariToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
