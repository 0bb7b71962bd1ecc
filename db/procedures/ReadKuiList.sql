-- The pile list of the property, in display order.
SELECT * FROM KuiList ORDER BY HYOJI_JUN, rowid;
