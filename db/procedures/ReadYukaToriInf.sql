-- The takeoff lines of the slabs of one input kind.
SELECT * FROM YukaToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
