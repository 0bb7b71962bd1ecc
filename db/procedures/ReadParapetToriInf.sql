-- The takeoff lines of the parapets of one input kind.
SELECT * FROM ParapetToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
