-- The rows of the slab list, in display order.
SELECT * FROM YukaList ORDER BY HYOJI_JUN, [KEY];
