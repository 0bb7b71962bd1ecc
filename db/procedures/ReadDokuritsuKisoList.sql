-- The rows of the independent foundation list, in display order.
SELECT * FROM DokuritsuKisoList ORDER BY HYOJI_JUN, [KEY];
