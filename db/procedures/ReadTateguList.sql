-- The rows of the fitting list, in display order.
SELECT * FROM TateguList ORDER BY HYOJI_JUN, [KEY];
