-- The rows of the beam list, in display order.
SELECT * FROM HariList ORDER BY HYOJI_JUN, [KEY];
