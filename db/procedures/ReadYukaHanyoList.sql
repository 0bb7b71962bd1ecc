-- The rows of the general slab list, in display order.
SELECT * FROM YukaHanyoList ORDER BY HYOJI_JUN, [KEY];
