-- The rows of the parapet list, in display order.
SELECT * FROM ParapetList ORDER BY HYOJI_JUN, [KEY];
