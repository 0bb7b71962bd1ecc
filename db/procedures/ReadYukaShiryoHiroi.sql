-- The takeoff rows of the slab materials of one input kind.
SELECT * FROM YukaShiryoHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, [KEY];
