-- The takeoff lines of the miscellaneous materials of one input kind.
SELECT * FROM ZatsuShiryoToriInfo WHERE INPUT_KBN = @INPUT_KBN ORDER BY HYOJI_JUN, TORI_KEY;
