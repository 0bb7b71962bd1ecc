-- The rows of the stair list, in display order.
SELECT * FROM KaidanList ORDER BY HYOJI_JUN, [KEY];
