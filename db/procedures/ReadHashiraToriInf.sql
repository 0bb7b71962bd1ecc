-- The takeoff lines of the columns of one input kind.
SELECT * FROM HashiraToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
