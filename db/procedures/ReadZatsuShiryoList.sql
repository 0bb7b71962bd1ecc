-- The rows of the miscellaneous material list, in display order.
SELECT * FROM ZatsuShiryoList ORDER BY HYOJI_JUN, [KEY];
