-- The takeoff lines of the walls of one input kind.
SELECT * FROM KabeToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
