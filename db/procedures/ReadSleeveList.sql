-- The rows of the sleeve list, in display order.
SELECT * FROM SleeveList ORDER BY HYOJI_JUN, [KEY];
