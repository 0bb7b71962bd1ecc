-- The takeoff rows of the base slab materials of one input kind.
SELECT * FROM SobanShiryoHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, [KEY];
