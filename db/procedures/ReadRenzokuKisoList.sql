-- The rows of the continuous foundation list, in display order.
SELECT * FROM RenzokuKisoList ORDER BY HYOJI_JUN, [KEY];
