-- The takeoff lines of the stairs of one input kind.
SELECT * FROM KaidanToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
