-- The takeoff lines of the foundations of one input kind.
SELECT * FROM KisoToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
