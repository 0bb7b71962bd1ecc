-- The pile takeoff rows of the property, in display order.
SELECT * FROM KuiHiroi ORDER BY HYOJI_JUN, rowid;
