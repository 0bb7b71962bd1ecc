-- The largest key and display order of the rows of ChikakabeList (nulls when there is none).
SELECT MAX([KEY]) AS [KEY], MAX(HYOJI_JUN) AS HYOJI_JUN FROM ChikakabeList;
