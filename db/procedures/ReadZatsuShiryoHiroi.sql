-- The takeoff rows of the miscellaneous materials of one input kind.
SELECT * FROM ZatsuShiryoHiroi WHERE INPUT_KBN = @INPUT_KBN ORDER BY TORI_KEY, HYOJI_JUN, HIROI_KEY;
