-- The rows of the void list, in display order.
SELECT * FROM VoidList ORDER BY HYOJI_JUN, [KEY];
