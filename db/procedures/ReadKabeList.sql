-- The rows of the wall list, in display order.
SELECT * FROM KabeList ORDER BY HYOJI_JUN, [KEY];
