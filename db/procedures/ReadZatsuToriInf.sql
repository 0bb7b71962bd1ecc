-- The takeoff lines of the miscellaneous members of one input kind.
SELECT * FROM ZatsuToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
