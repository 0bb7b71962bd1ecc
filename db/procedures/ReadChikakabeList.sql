-- The rows of the underground wall list, in display order.
SELECT * FROM ChikakabeList ORDER BY HYOJI_JUN, [KEY];
