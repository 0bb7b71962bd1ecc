-- The takeoff lines of the wall-type frames of one input kind.
SELECT * FROM KbshikiToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
