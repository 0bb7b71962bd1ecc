-- The rows of the column list, in display order.
SELECT * FROM HashiraList ORDER BY HYOJI_JUN, [KEY];
